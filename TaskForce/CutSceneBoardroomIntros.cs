#region File Description
//-----------------------------------------------------------------------------
// CutSceneBoardroomIntros.cs
//
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace TaskForce
{
    //This is the class for Cutscenes that occur in the Cutscene Boardroom.
    class CutSceneBoardroomIntros : MenuScreen
    {
        #region Fields

        // ContentManager to load our content.
        ContentManager content;

        /// <summary>
        /// Seconds between typed characters, so at most 20 characters a second. Update resets the
        /// timer to zero instead of carrying the excess. With 16 ms frames the timer reads 16, 32,
        /// 48, 64, so each character actually takes four frames, or 64 ms.
        /// </summary>
        private const float texttimerLength = .05f;

        /// <summary>
        /// True only when none of the four logical gamers has a connected pad at construction time.
        /// It picks the skip label text and hides the A button image in Draw.
        /// </summary>
        private bool KeyBoardOnly;

        /// <summary>
        /// Label of the section to play. The constructor matches it against the text of the type 8
        /// items in storyitems.
        /// </summary>
        private string introframe;

        /// <summary>
        /// Every cutscene script in one flat list. Each section starts with a type 8 label item,
        /// and currentstoryitemnumber is the playback cursor into this list.
        /// </summary>
        private List<StoryItem> storyitems;

        //location on the spritesheet of our cutscene image
        private Rectangle storyimageSpriteSheetLocation;
        private Level level;
        /// <summary>
        /// Text of the last type 3 item. Draw converts it to an integer cell index on the cutscene
        /// sheet; when it is null, neither the image nor the board room is drawn.
        /// </summary>
        private string storyimagenum;
        /// <summary>
        /// Opacity of the story image, 0 to 255. It is also copied into all four channels of
        /// storyimagecolor, and it gates the text once a fade-out is nearly done.
        /// </summary>
        private int myAlpha;
        private bool fadein, fadeout;
        private float fadevelocitytimer;
        private float fadelengthtimer;
        /// <summary>
        /// Rebuilt every Draw from the current viewport, so it follows resolution changes.
        /// </summary>
        private Rectangle storytextbox;
        private Color storyimagecolor;
        /// <summary>
        /// Ensures the pulse sound is started once, on the first active Update, and not in the
        /// constructor.
        /// </summary>
        private bool startpulse;

        /// <summary>
        /// Change in master volume per elapsed millisecond, used by both audio fades. The
        /// constructor sets it to 1/3000, and type 6 items set it to 1 divided by their Time.
        /// </summary>
        private float audiofaderate = .001f;
        private bool audiofadeout, audiofadein;
        private float texttypingtimer;
        private int characterstodisplay = 0;
        /// <summary>
        /// Index of the item being played. Draw and Update both read storyitems at this index every
        /// frame.
        /// </summary>
        private int currentstoryitemnumber;
        /// <summary>
        /// Milliseconds left before the current image starts its 2000 ms fade-out. It is set to the
        /// image item's Time minus 2000, so the fade finishes about when that Time runs out.
        /// </summary>
        private int fadetimer;
        /// <summary>
        /// Milliseconds left for the current text item; Update advances the story once it drops
        /// below zero. Non-text items leave it at or below zero, so they are passed on the next
        /// frame.
        /// </summary>
        private int textdisplaytimer;

        /// <summary>
        /// showboard chooses DrawBoardRoom over DrawComic, and the constructor sets it true.
        /// canadvance becomes true once more than 20 characters of a line have been typed.
        /// </summary>
        private bool showboard, canadvance;
        /// <summary>
        /// Figures drawn by DrawBoardRoom around and in front of the story image; LoadContent
        /// creates them.
        /// </summary>
        private CharacterAnimation woman;
        private CharacterAnimation boardmember1,boardmember2,boardmember3,boardmember4;

        /// <summary>
        /// Looping light animation drawn by DrawBoardRoom through tvlightsprite.
        /// </summary>
        private ObjectAnimation tvlightAnimation;
        /// <summary>
        /// The animation player for the sprites.  This is what actually controls the animation
        /// and flipping.
        /// </summary>
        private ObjectAnimationPlayer tvlightsprite;

        //variables to calculate safe areas
        Rectangle titlesafearea;

        /// <summary>
        /// Full viewport bounds, used to stretch the board room background across the screen.
        /// </summary>
        Rectangle viewport;

        #endregion

        #region Initialization
        /// <summary>
        /// Builds the script, finds the requested section and primes the timers, so the first
        /// Update already moves into the section's first text line. The master volume starts at
        /// zero and is faded in.
        /// </summary>
        public CutSceneBoardroomIntros(string introframestring)
            : base("")
        {
            KeyBoardOnly = false;
            introframe = "";
            storyitems = new List<StoryItem>();
            //Where on the sprite sheet our image is.  Default is blank.
            storyimageSpriteSheetLocation = new Rectangle(0, 0, 120, 90);
            myAlpha = 0;
            fadein = true;
            fadeout = false;
            fadevelocitytimer = 0;
            fadelengthtimer = 0;
            startpulse = false;
            storyimagecolor = new Color(0, 0, 0, 0);

            // Reads all four logical gamers' pads once. A pad connected later does not change
            // KeyBoardOnly.
            GamePadState gs1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gs2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gs3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gs4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gs1.IsConnected && !gs2.IsConnected && !gs3.IsConnected && !gs4.IsConnected)
                KeyBoardOnly = true;

            titlesafearea = Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;
            viewport = Global.ScreenManager.GraphicsDevice.Viewport.Bounds;

            // Keyboard-only players get the key name in the label, because the A button image is
            // not drawn for them.
            string skiptext = "SKIP";
            if (KeyBoardOnly)
                skiptext = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";

            // The single menu entry; selecting it calls OnSkip, which advances one item and does
            // not end the whole scene.
            MenuEntry skiptheintrotext = new MenuEntry(skiptext);
            skiptheintrotext.Selected += OnSkip;
            MenuEntries.Add(skiptheintrotext);

            // Passes the title-safe height plus Global.ForcedTitleSafeAreaY, less 10, to the base
            // class, then raises the stored TitleStartY a further 50 pixels.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;


            introframe = introframestring;

            // Must run before the GetStoryNumber calls below, because they scan this list.
            InitiateStory();

            this.showboard = true;
            fadevelocitytimer = .001f;
            // GetStoryNumber returns the index just after the label, the section's first real
            // item, which is normally its image. For example, "BOARDROOMINTRO" sits at index 0, so
            // this reads item 1.
            this.storyimagenum = storyitems[GetStoryNumber(introframe)].Text;
            currentstoryitemnumber = GetStoryNumber(introframe);
            // Example: an image Time of 5500 gives fadetimer 3500. The image fades in over about
            // 2000 ms, holds, starts fading out at 3500 ms and is gone near 5500 ms.
            fadetimer = storyitems[currentstoryitemnumber].Time - 2000;
            // A value of 1 goes negative on the first Update. That calls AdvanceStory, which steps
            // from the image to the next item and loads that text's own Time.
            textdisplaytimer = 1;
            myAlpha = 0;
            fadein = true;
            audiofadein = true;

            // Fades master volume from 0 up to 1 over 3000 ms. At 16 ms frames that is about
            // 0.0053 a frame, or roughly 188 frames.
            audiofaderate = 1 / 3000f;
            Global.ScreenManager.SetMasterSoundVolume(0);

        }

        /// <summary>
        /// Skipping moves on by exactly one item. AdvanceStory subtracts the unused text time from
        /// fadetimer, so the image fade-out also comes sooner.
        /// </summary>
        private void OnSkip(object sender, PlayerIndexEventArgs e)
        {
            AdvanceStory();
        }

        //Inputs the name of the story element and returns the position in the story for it.
        private int GetStoryNumber(string label)
        {
            // Returns the position one past the first item whose text equals the label, so the
            // first match wins. Any text is compared, not only type 8 labels. A label that is not
            // found yields 1.
            int j = 0;
            foreach (StoryItem item in storyitems)
            {
                if (label == item.Text)
                    return j + 1;
                j++;
            }

            //Default value.
            return 1;
        }

        //list of all story items to track what is happening with the cutscene.
        private void InitiateStory()
        {
            // Each item is StoryItem(type, text, milliseconds). As AdvanceStory handles them: 8
            // labels a section, 3 sets the image (a sheet index or null), 1 shows a line for its
            // Time, 6 shows a line while fading the volume out over its Time, 7 ends the scene,
            // and 2 and 5 do nothing, so playback moves straight on.
            storyitems.Add(new StoryItem(8, "BOARDROOMINTRO", 0));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/graveside1", 5500));
            storyitems.Add(new StoryItem(1, "Angel Martinez was killed three days before his " 
                +"brother returned from the war.   ", 70000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/team7", 7500));
            storyitems.Add(new StoryItem(1, "In exchange for help finding the killer, "
                + "Captain Martinez agreed to lead my team.   ", 5500));
            storyitems.Add(new StoryItem(1, "Together, we vowed to return order to this city.   ", 40000));

            // Type 7 stops the pulse, triggers the fight unless a pause screen is showing, and
            // exits this screen.
            storyitems.Add(new StoryItem(7, "", 1));


            storyitems.Add(new StoryItem(8, "INTROTEAM", 0));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/martinezcut", 6900));
            storyitems.Add(new StoryItem(1, "Behind the Captain, each enlisted for their own reasons.    ", 7000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/barrycut2", 6900));
            storyitems.Add(new StoryItem(1, "The superstar athlete looking to regain his good name.   ", 7000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/drkaratesunset", 6900));
            storyitems.Add(new StoryItem(1, "A medical doctor with multiple black belts.   ", 7000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/kiddcut", 6900));
            storyitems.Add(new StoryItem(1, "And a child savant, obsessed with ridding the world of bullies.   ", 7000));
            storyitems.Add(new StoryItem(7, "", 1));
      
            
            storyitems.Add(new StoryItem(8, "ANARCHY INTRO", 0));
            // Numeric text is a cell index on CutSceneSheet. Draw maps index n to column n % 16
            // and row n / 16.
            storyitems.Add(new StoryItem(3, "36", 11000));
            storyitems.Add(new StoryItem(1, "Weeks of rioting have pushed our city to the brink of anarchy.    ", 5000));
            storyitems.Add(new StoryItem(1, "Legitimate street protests have been co-opted by a violent criminal element.   ", 6000));
            storyitems.Add(new StoryItem(3, "38", 9000));
            storyitems.Add(new StoryItem(1, "Local police are responding with alarming brutality.   ", 4000));
            storyitems.Add(new StoryItem(1, "The few remaining honest members of the force can no longer protect the public.     ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));


            storyitems.Add(new StoryItem(8, "FIST PUNCHER DOJO INTRO", 0));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/Fist Puncher Dojo", 7000));
            storyitems.Add(new StoryItem(1, "Gentlemen, this is the Fist Puncher Dojo...    ", 4000));
            storyitems.Add(new StoryItem(1, "Training center to the world's most dangerous fighters.   ", 50700));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/Dojo Mistress", 12000));
            storyitems.Add(new StoryItem(1, "Last night the dojo's founder mysteriously disappeared.   ", 4500));
            storyitems.Add(new StoryItem(1, "And her friends have sworn to rip the city apart to find her.     ", 5000));
            storyitems.Add(new StoryItem(1, "I fear we will be forced to take a side.     ", 40001));
            // Type 5 does nothing, so playback runs on through the next label into the following
            // section. Here that is "FIST PUNCHER DOJO INTRO2".
            storyitems.Add(new StoryItem(5, "", 1));


            storyitems.Add(new StoryItem(8, "FIST PUNCHER DOJO INTRO2", 0));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/Punch For Peace", 7000));
            storyitems.Add(new StoryItem(1, "Dr. Karate: Another successful tournament my friends.     ", 4000));
            storyitems.Add(new StoryItem(1, "Dr. Karate: I'll see you back at the dojo next year.   ", 50700));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/Theyve Taken The Girl", 7500));
            storyitems.Add(new StoryItem(1, "Students: Doctor! Doctor! They've taken the girl!   ", 4000));
            storyitems.Add(new StoryItem(1, "Students: They took her to the city!     ", 5000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/No", 10000));
            storyitems.Add(new StoryItem(1, "   NOOOOO!!!!!!!!!!!!!   ", 4500));
            storyitems.Add(new StoryItem(1, "   NOOOOO!!!!!!!!!!!!!   ", 45001));
            // This section also ends with type 5, so it flows into "EMPTY INTRO" and then
            // "ENDICOTT INTRO", which ends with type 7.
            storyitems.Add(new StoryItem(5, "", 1));

            storyitems.Add(new StoryItem(8, "EMPTY INTRO", 0));
            // Draw hides the A button image while the cursor is within three items after this one,
            // which covers this image, its text, the type 5 item and the next label.
            storyitems.Add(new StoryItem(3, "Graphics/HUD/blacksquare", 1500));
            storyitems.Add(new StoryItem(1, "     ", 2001));
            storyitems.Add(new StoryItem(5, "", 1));
       
            storyitems.Add(new StoryItem(8, "ENDICOTT INTRO", 0));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/Endicott Industries", 10000));
            storyitems.Add(new StoryItem(1, "Endicott Industries provided the team with financial support.    ", 5500));
            storyitems.Add(new StoryItem(1, "We also gave them access to our proprietary crime fighting technologies.    ", 50700));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/Endicott Map", 12500));
            storyitems.Add(new StoryItem(1, "Endicott View monitors satellite, telephone and social networking sites.   ", 6000));
            storyitems.Add(new StoryItem(1, "The ultimate tool for predictive modeling of criminal activities.   ", 8000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/Endicott Industries", 5000));
            storyitems.Add(new StoryItem(1, "They knew where and they knew when.   ", 40000));

            storyitems.Add(new StoryItem(7, "", 1));

            storyitems.Add(new StoryItem(8, "ATTRACT SCREEN", 0));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/cubancut", 4900));
            storyitems.Add(new StoryItem(1, "An ex-cop whose brutal methods got him kicked off the force.", 5000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/kiddcut", 4900));
            storyitems.Add(new StoryItem(1, "His orphan sidekick, pledged to rid the world of bullying.", 5000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/barrycut2", 4900));
            storyitems.Add(new StoryItem(1, "A disgraced superstar athlete looking to regain his good name.", 5000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/blondecut", 5900));
            storyitems.Add(new StoryItem(1, "And a combat veteran who had lost everything.", 6000));
            // Ending with type 5 makes this section continue through "INTRO", "NEW INTRO" and "END
            // PLAYGROUND 2" into "DR KARATE INTRO", whose type 7 item finally ends the scene.
            storyitems.Add(new StoryItem(5, "", 1));



            storyitems.Add(new StoryItem(8, "INTRO", 0));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/graveside1", 10900));
            storyitems.Add(new StoryItem(1, "Three days after I returned from the war my teenage brother was killed in a drive by shooting.", 6000));
            storyitems.Add(new StoryItem(1, "People said Angel ran with the wrong crowds, but I know he was a good kid.", 5000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/candles1", 9900));
            storyitems.Add(new StoryItem(1, "Neighbors started a movement to take back the streets.", 5000));
            storyitems.Add(new StoryItem(1, "Linking arms downtown by candle light, we sang folk songs about solidarity and forgiveness.", 5000));
            storyitems.Add(new StoryItem(1, "Peaceful people were going to make their voices heard again.", 4000));
            // A null image sets storyimagenum to null. Draw then skips the image and the board
            // room and shows only the typed text.
            storyitems.Add(new StoryItem(3, null, 9500));
            storyitems.Add(new StoryItem(1, "But that wasn't enough for me.", 4000));
            storyitems.Add(new StoryItem(1, "     I needed answers.      ", 4001));
            storyitems.Add(new StoryItem(5, "", 1));

            storyitems.Add(new StoryItem(8, "NEW INTRO", 0));
            storyitems.Add(new StoryItem(3, "Graphics/HUD/blacksquare", 12500));
            storyitems.Add(new StoryItem(1, "Angel and I were as close as brothers could be.", 6000));
            storyitems.Add(new StoryItem(1, "We spent the majority of our formative years together, in our bedroom playing video games and trading baseball cards.", 6000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/graveside1", 6500));
            storyitems.Add(new StoryItem(1, "Three days before I returned from the war he was killed by a street gang.", 6000));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/candles1", 9500));
            storyitems.Add(new StoryItem(1, "Neighbors started a movement to take back the streets.", 4000));
            storyitems.Add(new StoryItem(1, "Linking arms downtown by candle light, we sang folk songs about solidarity and forgiveness.", 5000));
            storyitems.Add(new StoryItem(1, "Peaceful people were going to make their voices heard again.", 4000));
            storyitems.Add(new StoryItem(3, null, 11900));
            storyitems.Add(new StoryItem(1, "But that wasn't enough for me.", 4000));
            storyitems.Add(new StoryItem(1, "     I needed answers.      ", 4001));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/team7", 6500));


            storyitems.Add(new StoryItem(1, "And I needed the help of some badass friends.", 6000));
            storyitems.Add(new StoryItem(5, "", 1));



            storyitems.Add(new StoryItem(8, "END PLAYGROUND 2", 0));
            storyitems.Add(new StoryItem(3, null, 4500));
            storyitems.Add(new StoryItem(1, "The Rojas were from the east side, what were they doing in this part of town?", 4000));
            // Type 5 again, so this flows into "DR KARATE INTRO".
            storyitems.Add(new StoryItem(5, "", 1));

            storyitems.Add(new StoryItem(8, "DR KARATE INTRO", 0));
            storyitems.Add(new StoryItem(3, "0", 19000));
            storyitems.Add(new StoryItem(1, "Doctor Karate was a legend in the inner city.    ", 5000));
            storyitems.Add(new StoryItem(1, "After so many stories, people forgot what kind of doctor he actually was.    ", 5000));
            storyitems.Add(new StoryItem(1, "Was he a brain surgeon? Heart surgeon? Trauma surgeon?    ", 5000));
            storyitems.Add(new StoryItem(1, "Some said he was all three.    ", 4000));
            storyitems.Add(new StoryItem(3, "1", 9000));
            storyitems.Add(new StoryItem(1, "What was known was that he broke bricks with his head...     ", 5000));
            storyitems.Add(new StoryItem(1, "And hearts with his chiseled chin.     ", 4000));
            storyitems.Add(new StoryItem(3, "2", 10000));
            storyitems.Add(new StoryItem(1, "Most importantly, he had a clear sense of right and wrong.    ", 5000));
            storyitems.Add(new StoryItem(1, "And he wasn't afraid to break the Hippocratic oath to prove it.    ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));

            storyitems.Add(new StoryItem(8, "STEROID JACKSON INTRO", 0));
            storyitems.Add(new StoryItem(3, "6", 15000));
            storyitems.Add(new StoryItem(1, "Andre Jackson was a misunderstood man.     ", 4000));
            storyitems.Add(new StoryItem(1, "Fans used to chant 'cheater' and boo him mercilessly.    ", 5000));
            storyitems.Add(new StoryItem(1, "But he loved the attention, even had his name legally changed to Steroid.    ", 6000));
            storyitems.Add(new StoryItem(3, "7", 10000));
            storyitems.Add(new StoryItem(1, "It would be wrong to mistake his bravado for arrogance or stupidity.     ", 6000));
            storyitems.Add(new StoryItem(1, "Steroid is a man of science.     ", 4000));
            storyitems.Add(new StoryItem(3, "8", 10000));
            storyitems.Add(new StoryItem(1, "He believes modern medicine will improve the human condition...     ", 5000));
            // Type 6 example: a Time of 5000 sets audiofaderate to 0.0002 a millisecond. A master
            // volume of 1 reaches silence in 5000 ms while this line is shown.
            storyitems.Add(new StoryItem(6, "And sees himself as a guinea pig for humanity.    ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));

            storyitems.Add(new StoryItem(8, "KID JUSTICE INTRO", 0));
            storyitems.Add(new StoryItem(3, "12", 18000));
            storyitems.Add(new StoryItem(1, "The Kid could be best described as a child prodigy.     ", 5000));
            storyitems.Add(new StoryItem(1, "But growing up in foster care and group homes took its toll.     ", 6000));
            storyitems.Add(new StoryItem(1, "For years he ignored the teasing, until one day they pushed him too far.    ", 7000));
            storyitems.Add(new StoryItem(3, "13", 8000));
            storyitems.Add(new StoryItem(1, "He snapped and threw the class bully out of a moving school bus.     ", 8000));
            storyitems.Add(new StoryItem(3, "14", 13000));
            storyitems.Add(new StoryItem(1, "Luckily, a grizzled ex-cop named O'Grady took the Kid under his wing.     ", 5000));
            storyitems.Add(new StoryItem(1, "They came to rely on each other through the tough times.     ", 4000));
            storyitems.Add(new StoryItem(1, "But never underestimate this tiny dynamo.     ", 4000));
            storyitems.Add(new StoryItem(7, "", 1));

            storyitems.Add(new StoryItem(8, "BEGIN PLAYGROUND", 0));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/team7", 7900));
            storyitems.Add(new StoryItem(1, "I knew I couldn't do this alone.", 4000));
            storyitems.Add(new StoryItem(1, "If gangs were involved, it would be too dangerous for one man.",4000));
            storyitems.Add(new StoryItem(3, null, 7900));
            storyitems.Add(new StoryItem(1, "Angel was killed at the playground down the street from our house.", 4000));
            storyitems.Add(new StoryItem(1, "We decided to start there.", 4000));
            storyitems.Add(new StoryItem(7, "", 1));

            storyitems.Add(new StoryItem(8, "END PLAYGROUND", 0));
            storyitems.Add(new StoryItem(3, null, 4500));
            storyitems.Add(new StoryItem(1, "The Rojas were from the east side, what were they doing in this part of town?", 4000));
            // Flows into "BEGIN CEMETERY", which ends with type 7.
            storyitems.Add(new StoryItem(5, "", 1));



            storyitems.Add(new StoryItem(8, "BEGIN CEMETERY", 0));
            storyitems.Add(new StoryItem(3, "Graphics/Cutscenes/team7", 7900));
            storyitems.Add(new StoryItem(1, "       Was it true?  ", 4000));
            storyitems.Add(new StoryItem(1, "Did Angel get involved in gangs because of me?", 4000));
            storyitems.Add(new StoryItem(7, "", 1));

            currentstoryitemnumber = 0;
            storyitems.Add(new StoryItem(8, "NEWSPAPER 1", 0));
            storyitems.Add(new StoryItem(3, null, 1500));
            storyitems.Add(new StoryItem(1, "       Was it true?  ", 2000));
            // AdvanceStory sets nothing for type 2 and leaves textdisplaytimer at or below zero,
            // so the next Update moves past it. Its 17000 is not read, and Draw shows no text for
            // it.
            storyitems.Add(new StoryItem(2, null, 17000));
            storyitems.Add(new StoryItem(7, "", 1));

            storyitems.Add(new StoryItem(8, "HELLA FISTGERALD INTRO", 0));
            storyitems.Add(new StoryItem(3, "9", 16000));
            storyitems.Add(new StoryItem(1, "Hella Fistgerald grew up on the poor side of town.    ", 4000));
            storyitems.Add(new StoryItem(1, "In high school she started running with the tough derby girl crowd...    ", 5000));
            storyitems.Add(new StoryItem(1, "And quickly earned a reputation for her roughness on and off the track.    ", 7000));
            storyitems.Add(new StoryItem(3, "10", 9000));
            storyitems.Add(new StoryItem(1, "She also acquired an extensive rap sheet...     ", 4500));
            storyitems.Add(new StoryItem(1, "Including no less than 5 arrests for assaults on ex-boyfriends.     ", 4500));
            storyitems.Add(new StoryItem(3, "11", 17000));
            storyitems.Add(new StoryItem(1, "Guys, do not forget this woman's birthday.    ", 5000));
            storyitems.Add(new StoryItem(1, "Do not forget to ask about her day or rub her feet.    ", 5000));
            storyitems.Add(new StoryItem(1, "Just do what she says, stay out of her way, and try not to show any fear.    ", 7000));
            storyitems.Add(new StoryItem(7, "", 1));


            storyitems.Add(new StoryItem(8, "BEEKEEPER INTRO", 0));
            storyitems.Add(new StoryItem(3, "3", 18000));
            storyitems.Add(new StoryItem(1, "Little is known about the mysterious Beekeeper.    ", 4000));
            storyitems.Add(new StoryItem(1, "Some say she's hiding a dark secret.    ", 4000));
            storyitems.Add(new StoryItem(1, "Or that her eccentricities border on lunacy.    ", 5000));
            storyitems.Add(new StoryItem(1, "Others say she just really likes honey.    ", 5000));
            storyitems.Add(new StoryItem(3, "4", 10000));
            storyitems.Add(new StoryItem(1, "Rigorous meditation has resulted in advanced mental clarity.     ", 5000));
            storyitems.Add(new StoryItem(1, "And rumors exist that the Beekeeper actually has psychic control over bees.     ", 5000));
            storyitems.Add(new StoryItem(3, "5", 10000));
            storyitems.Add(new StoryItem(1, "Whatever the case, street thugs that harassed the Beekeeper...    ", 5000));
            storyitems.Add(new StoryItem(1, "Learned the hard way to avoid her sting.    ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));


            storyitems.Add(new StoryItem(8, "OGRADY INTRO", 0));
            storyitems.Add(new StoryItem(3, "15", 11000));
            storyitems.Add(new StoryItem(1, "For years O'Grady patrolled the most violent parts of the city.    ", 5000));
            storyitems.Add(new StoryItem(1, "Over time, dealing with the dregs of society hardened O'Grady.    ", 6000));
            storyitems.Add(new StoryItem(3, "16", 14000));
            storyitems.Add(new StoryItem(1, "Some say he cracked from the pressure...     ", 4500));
            storyitems.Add(new StoryItem(1, "Others said he was nothing more than a sadist.     ", 4500));
            storyitems.Add(new StoryItem(1, "Either way, his questionable tactics ultimately led to his dismissal.     ", 5000));
            storyitems.Add(new StoryItem(3, "17", 14000));
            storyitems.Add(new StoryItem(1, "However, this didn't stop O'Grady.    ", 4500));
            storyitems.Add(new StoryItem(1, "He stole a police-issued stun gun and took to the streets.    ", 4500));
            storyitems.Add(new StoryItem(1, "And now he unleashes his own brand of justice on the underbelly of the city.    ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));


            storyitems.Add(new StoryItem(8, "PRESTON INTRO", 0));
            storyitems.Add(new StoryItem(3, "21", 16000));
            storyitems.Add(new StoryItem(1, "Handsome and brooding.    ", 5000));
            storyitems.Add(new StoryItem(1, "Brooding and handsome.    ", 5000));
            storyitems.Add(new StoryItem(1, "A spy must be adaptable if he expects to survive.    ", 6000));
            storyitems.Add(new StoryItem(3, "22", 18000));
            storyitems.Add(new StoryItem(1, "Preston Endicott operates in the world's most notorious troublespots.     ", 6000));
            storyitems.Add(new StoryItem(1, "From run-ins with Caspian pirates to moonlight raids on taureg separatists.     ", 6000));
            storyitems.Add(new StoryItem(1, "The finest suits, the impeccable hair, the rapier wit always remain intact.     ", 6000));
            storyitems.Add(new StoryItem(3, "23", 10000));
            storyitems.Add(new StoryItem(1, "And While Preston's hand to hand combat skills are on par with the best.    ", 5000));
            storyitems.Add(new StoryItem(1, "But he's not above bringing a pistol to a knife fight.    ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));



            storyitems.Add(new StoryItem(8, "DECAPITAN INTRO", 0));
            storyitems.Add(new StoryItem(3, "18", 11000));
            storyitems.Add(new StoryItem(1, "De Capitan was a decorated war vet.    ", 4000));
            storyitems.Add(new StoryItem(1, "But PTSD and constant violence in his community drove him over the edge.    ", 7000));
            storyitems.Add(new StoryItem(3, "19", 9000));
            storyitems.Add(new StoryItem(1, "After spending time in an insane asylum...     ", 4500));
            storyitems.Add(new StoryItem(1, "He donned a luchador mask and called himself a superhero.     ", 4500));
            storyitems.Add(new StoryItem(3, "20", 10000));
            storyitems.Add(new StoryItem(1, "De Capitan has devoted his life to defending his neighborhood.    ", 5000));
            storyitems.Add(new StoryItem(1, "And does so by blowing up just about everything in his path.    ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));


            storyitems.Add(new StoryItem(8, "ZOT INTRO", 0));
            storyitems.Add(new StoryItem(3, "30", 14000));
            storyitems.Add(new StoryItem(1, "He doesn't drink, he doesn't smoke, he doesn't do drugs.    ", 7000));
            storyitems.Add(new StoryItem(1, "He does however, dislocate shoulders and snap Achilles tendons.    ", 7000));
            storyitems.Add(new StoryItem(3, "31", 23000));
            storyitems.Add(new StoryItem(1, "In a world of doped up, dumbed down and drunken masses...    ", 6000));
            storyitems.Add(new StoryItem(1, "Zotmeister is a seeker of Zen purity.    ", 5000));
            storyitems.Add(new StoryItem(1, "A believer that the puzzle of life can be solved...    ", 6000));
            storyitems.Add(new StoryItem(1, "Through clear thought and clean living.    ", 6000));
            storyitems.Add(new StoryItem(3, "32", 14000));
            storyitems.Add(new StoryItem(1, "His self-discipline is so strong he cannot tell a lie.    ", 7000));
            storyitems.Add(new StoryItem(1, "So don't ask him if you look fat in that dress.    ", 7000));
            storyitems.Add(new StoryItem(7, "", 1));

            storyitems.Add(new StoryItem(8, "STEVEN INTRO", 0));
            storyitems.Add(new StoryItem(3, "24", 10000));
            storyitems.Add(new StoryItem(1, "Victor Hale.  Entrepreneur.  Adventurer.     ", 5000));
            storyitems.Add(new StoryItem(1, "Enjoys being photographed near airplanes.    ", 5000));
            storyitems.Add(new StoryItem(3, "25", 13000));
            storyitems.Add(new StoryItem(1, "His businesses had made billions, his innovations shaped industries.    ", 6000));
            storyitems.Add(new StoryItem(1, "But it was his obsession with the Lucite Gun that made Hale a household name.     ", 7000));
            storyitems.Add(new StoryItem(3, "26", 20000));
            storyitems.Add(new StoryItem(1, "When the first working prototype was tested...       ", 5000));
            storyitems.Add(new StoryItem(1, "The media asked if it would be used for good or evil.     ", 5000));
            storyitems.Add(new StoryItem(1, "'Only time will tell...' was his answer, 'Only time will tell.'    ", 5000));
            storyitems.Add(new StoryItem(1, "At press time there were no obvious 'good' applications.     ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));

            storyitems.Add(new StoryItem(8, "ASH INTRO", 0));
            storyitems.Add(new StoryItem(3, "27", 16000));
            storyitems.Add(new StoryItem(1, "When your mind is a weapon, you get locked up.    ", 5000));
            storyitems.Add(new StoryItem(1, "You get locked up at a very young age.    ", 5000));
            storyitems.Add(new StoryItem(1, "You spend your formative years in solitary confinement.    ", 6000));
            storyitems.Add(new StoryItem(3, "28", 20000));
            storyitems.Add(new StoryItem(1, "Ash was a telepath, a mentalist, an empath and a danger to others.    ", 7000));
            storyitems.Add(new StoryItem(1, "She used psychokinesis to violently castrate several members of the facility staff.     ", 8000));
            storyitems.Add(new StoryItem(1, "Yes, it was funny, but they were still human beings.     ", 5000));
            storyitems.Add(new StoryItem(3, "29", 15000));
            storyitems.Add(new StoryItem(1, "One day her brother Victor finally found her.  ", 6000));
            storyitems.Add(new StoryItem(1, "He paid for her freedom.    ", 4000));
            storyitems.Add(new StoryItem(1, "Now her former captors would pay too.    ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));

            storyitems.Add(new StoryItem(8, "KODOSHIN INTRO", 0));
            storyitems.Add(new StoryItem(3, "33", 18000));
            storyitems.Add(new StoryItem(1, "The sedentary life normally cements one into a lifeless statue.    ", 6000));
            storyitems.Add(new StoryItem(1, "Frozen in front of their idiot boxes and videogame consoles.    ", 7000));
            storyitems.Add(new StoryItem(1, "And Kodoshin was the king of sloth.    ", 5000));
            storyitems.Add(new StoryItem(3, "34", 23000));
            storyitems.Add(new StoryItem(1, "But when anarchists burned down his home and couch...    ", 5000));
            storyitems.Add(new StoryItem(1, "Kodoshin set out on a very, very slow path of revenge.    ", 5000));
            storyitems.Add(new StoryItem(1, "He became a practitioner of the esoteric art of Chair-Fu.     ", 6000));
            storyitems.Add(new StoryItem(1, "A lethal form of unarmed combat performed entirely while sitting down.    ", 7000));
            storyitems.Add(new StoryItem(3, "35", 24000));
            storyitems.Add(new StoryItem(1, "Post-modern, revolutionary, a ground-breaking social statement...  ", 7000));
            storyitems.Add(new StoryItem(1, "Martial arts pundits have debated the meaning of Chair-Fu.    ", 6000));
            storyitems.Add(new StoryItem(1, "But if you ask Kodoshin, he'll tell it to you straight.    ", 6000));
            storyitems.Add(new StoryItem(1, "He's just really, really lazy.    ", 5000));
            storyitems.Add(new StoryItem(7, "", 1));
        }

       public override void LoadContent()
        {

            // Creates the content manager only once, so calling this method again reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            // The tv light animation is started on tvlightsprite here, so it must exist before
            // DrawBoardRoom draws it.
            tvlightAnimation = new ObjectAnimation(2, new Rectangle(2, 74, 40, 2), new Rectangle(0, 0, 5, 2), 0.25f, true);
            tvlightsprite.PlayAnimation(null, tvlightAnimation, 0, 4);

            // Each figure gets its own CharacterAnimation, loaded through this screen's content
            // manager.
            woman = new CharacterAnimation(content, 4, 8,false,1);
            boardmember1 = new CharacterAnimation(content, 5, 9,false,2);
            boardmember2 = new CharacterAnimation(content, 5, 10,false,3);
            boardmember3 = new CharacterAnimation(content, 5, 11,false,4);
            boardmember4 = new CharacterAnimation(content, 5, 12,false,5);
        }
        #endregion
        #region Update and Draw

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first so that IsActive reflects the current transition and
            // focus state.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // While another screen has focus, all fades, timers and typing freeze.
            if (!IsActive)
                return;

            if (!startpulse)
            {
                startpulse = true;
                // Exceptions from the pulse instance are swallowed, so a missing or failing sound
                // cannot stop the cutscene.
                try
                {
                    Global.ScreenManager.PulseInstance.Volume = .2f * Global.SoundEffectsVolume;
                    Global.ScreenManager.PulseInstance.Play();
                }
                catch(Exception) {}
            }

            float adjustment;
            float currentSoundVol;

            #region audiofadeys
            if (audiofadeout)
            {
                try
                {
                    // Lowers the volume by elapsed milliseconds times the rate, clamped at 0. The
                    // fade stops once MasterVolume reads exactly 0.
                    adjustment = gameTime.ElapsedGameTime.Milliseconds * audiofaderate;
                    currentSoundVol = SoundEffect.MasterVolume;
                    Global.ScreenManager.SetMasterSoundVolume(Math.Max(0, currentSoundVol - adjustment));
                    if (SoundEffect.MasterVolume == 0)
                        audiofadeout = false;
                }
                catch(Exception) {}
            }

            if (audiofadein)
            {
                try
                {
                    // Raises the volume by the same step, clamped at 1. The fade stops once
                    // MasterVolume reads exactly 1.
                    adjustment = gameTime.ElapsedGameTime.Milliseconds * audiofaderate;
                    currentSoundVol = SoundEffect.MasterVolume;
                    Global.ScreenManager.SetMasterSoundVolume(Math.Min(1, currentSoundVol + adjustment));
                    if (SoundEffect.MasterVolume == 1)
                        audiofadein = false;
                }
                catch(Exception) {}
            }
            #endregion

            if (fadetimer > 0)
            {
                // Counts down in milliseconds and switches on the image fade-out on the frame it
                // reaches zero. After that it stays at or below zero until a new image resets it.
                fadetimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (fadetimer <= 0)
                {
                    fadeout = true;
                }
            }

            if (fadein)
            {
                //I want 255 in milliseconds/2000ms;
                adjustment = gameTime.ElapsedGameTime.Milliseconds * 255f / 2000f;
                myAlpha = (int)Math.Min(255, myAlpha + adjustment);

                if (myAlpha == 255)
                    fadein = false;
            }

            if (fadeout)
            {
                //I want 255 in milliseconds/2000ms;
                adjustment = gameTime.ElapsedGameTime.Milliseconds * 255f / 2000f;
                // The step is truncated before it is subtracted, so 16 ms frames remove 2 per
                // frame. Zero is clamped, and reaching it ends the fade.
                myAlpha = Math.Max(0, myAlpha - (int)adjustment);

                if (myAlpha == 0)
                    fadeout = false;
            }

            // The item changes only when the timer is strictly negative, so a timer at 0 needs one
            // more frame with elapsed time.
            textdisplaytimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (textdisplaytimer < 0)
                AdvanceStory();

            texttypingtimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (texttypingtimer >= texttimerLength)
            {
                texttypingtimer = 0;

                // Items with null text never type. The count is capped at Text.Length, which keeps
                // ParseText's Substring within its wrapped string.
                if (storyitems[currentstoryitemnumber].Text != null &&
                    characterstodisplay < storyitems[currentstoryitemnumber].Text.Length)
                {
                    characterstodisplay++;
                    // Picks one of clicksounds 0 to 4 for every typed character, at a fortieth of
                    // the effects volume.
                    Random r = new Random();
                    int clicknum = r.Next(5);
                    Global.ScreenManager.PlaySound(Global.ScreenManager.clicksounds[clicknum],
                        .025f * Global.SoundEffectsVolume);
                    if (characterstodisplay > 20)
                        canadvance = true;
                }
            }

        }

        private void AdvanceStory()
        {
            // Moves the cursor first and resets typing, so the new item starts typing from its
            // first character.
            currentstoryitemnumber++;
            characterstodisplay = 0;
            texttypingtimer = 0;
            // Only when a line is skipped early is its remaining time taken off fadetimer.
            // Example: skipping with 3000 ms left while fadetimer is 6000 leaves 3000.
            if (textdisplaytimer > 0)
            {
                fadetimer -= textdisplaytimer;
                textdisplaytimer = 0;
            }

            // Dispatches on the new item's type. Items that set no timer are passed on the next
            // frame.
            switch (storyitems[currentstoryitemnumber].Type)
            {
                case 1:
                    try
                    {
                        // The line stays up for its Time in milliseconds unless it is skipped.
                        textdisplaytimer = storyitems[currentstoryitemnumber].Time;
                    }
                    catch(Exception) {}
                    break;
                case 2:
                    break;
                case 3:
                    try
                    {
                        // Loads the new image, schedules its fade-out 2000 ms before its Time ends
                        // and restarts the fade-in from fully transparent.
                        this.storyimagenum = storyitems[currentstoryitemnumber].Text;
                        fadetimer = storyitems[currentstoryitemnumber].Time - 2000;
                        this.fadein = true;
                        this.myAlpha = 0;

                    }
                    catch(Exception) {}
                    // Recurses at once, so an image item is never the current item for a frame.
                    // The following item, usually text, becomes current in the same call.
                    AdvanceStory();
                    break;
                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    try
                    {
                        // Shows the line like type 1, and also fades the master volume from its
                        // current level by 1/Time a millisecond. From full volume, it is silent
                        // when the line's time is up.
                        textdisplaytimer = storyitems[currentstoryitemnumber].Time;

                            this.audiofadeout = true;
                            this.audiofaderate = 1 / (float)storyitems[currentstoryitemnumber].Time;
                    }
                    catch(Exception) {}
                    break;
                case 7:
                    // Cancels any audio fade-out, stops the pulse, and starts the fight only when
                    // neither pause screen is showing. The screen exits either way.
                    audiofadeout = false;
                    try
                    {
                        Global.ScreenManager.PulseInstance.Stop();
                    }
                    catch(Exception) { }
                    if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                        this.ScreenManager.TriggerFight();
                    
                    ExitScreen();
                    break;
                case 8:
                    break;
            }

            // Past the last item, the cursor returns to 0, the pulse stops, the fight is triggered
            // and the screen exits.
            if (currentstoryitemnumber > storyitems.Count() - 1)
            {
                currentstoryitemnumber = 0;

                try
                {
                    Global.ScreenManager.PulseInstance.Stop();
                }
                catch(Exception) { }
                this.ScreenManager.TriggerFight();
                ExitScreen();
            }
        }

        /// <summary>
        /// Left empty, so the cancel input does nothing here. In this file the scene ends only
        /// through AdvanceStory.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
        }

        /// <summary>
        /// Wraps text greedily by words, then cuts the result to the typed length. Each frame the
        /// wrapping is redone on the full line, so words never jump between lines as they appear.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string lineSoFar = string.Empty;
            string textSoFar = string.Empty;
            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                // Measures the current line plus the next word at the draw scale. If that is wider
                // than the box, the line is closed with a newline before the word is added.
                if (font.MeasureString(lineSoFar + word).Length() * scale >
                    textBox.Width)
                {
                    textSoFar += lineSoFar + '\n';
                    lineSoFar = string.Empty;
                }
                lineSoFar += word + ' ';
            }
            // The wrapped string is the text plus one trailing space plus one character per
            // inserted newline. Any count up to Text.Length therefore fits, and newlines count as
            // typed characters.
            return (textSoFar + lineSoFar).Substring(0, characterstodisplay);
        }


        private void DrawBoardRoom(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position)
        {
            // Horizontal origin of 60, half the 120-pixel cell, centres the image on position.X.
            Vector2 centerOfTexture = new Vector2(60, 0);

            // Two stretched sheet regions form the room background. The second is drawn 50 pixels
            // wider on each side and 150 taller than the viewport.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, viewport.Width, viewport.Height), new Rectangle(838, 706, 50, 40), Color.Blue);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(-50, 0, viewport.Width+100, viewport.Height+150), new Rectangle(788, 706, 50, 40), Color.White);
            //bottommost elements
            boardmember1.Draw(gameTime, spriteBatch, new Vector2(position.X + 295, viewport.Height - 160));
            // Board members are placed at fixed offsets from the centre line and measured up from
            // the screen bottom.
            boardmember2.Draw(gameTime, spriteBatch, new Vector2(position.X + 395, viewport.Height - 60));
            boardmember3.Draw(gameTime, spriteBatch, new Vector2(position.X - 330, viewport.Height - 160));
            boardmember4.Draw(gameTime, spriteBatch, new Vector2(position.X - 525, viewport.Height - 120));
                

            // The green-tinted sheet region is drawn after the board members, so it covers their
            // lower parts.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,
                new Rectangle(0, viewport.Height - 366, viewport.Width, 416), new Rectangle(788, 602, 248, 104), Color.Green);
            // A black 520x390 panel centred on position.X sits behind the story image.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(((int)position.X) - 260,
                Global.ForcedTitleSafeAreaY - 15, 520, 390), new Rectangle(1, 0, 1, 1),Color.Black);
            // At scale 4 the 120x90 cell covers 480x360. That leaves 20 pixels of the black panel
            // on each side, and the panel starts 15 pixels above the image.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, position, 
                storyimageSpriteSheetLocation, storyimagecolor, 0, centerOfTexture,  4, SpriteEffects.None, .98f);
            woman.Draw(gameTime, spriteBatch, position+new Vector2(350, 330));
            if (storyitems[currentstoryitemnumber].Type == 1 || storyitems[currentstoryitemnumber].Type == 6)
            {
                // The text is hidden only while the image is not fading in and its alpha is below
                // 40. At 255 per 2000 ms that is the last ~310 ms of a fade-out.
                if (!fadein && myAlpha < 40)
                {
                }
                else
                    spriteBatch.DrawString(Global.ScreenManager.StoryFont, ParseText(storyitems[currentstoryitemnumber].Text,
                        storytextbox, Global.ScreenManager.StoryFont, 2), new Vector2(storytextbox.X, storytextbox.Y), Color.White,
                        0f, new Vector2(0f, 0f), 2, SpriteEffects.None, .5f);
            }
            // The tv light is drawn near the lower right of the black panel, at offsets from the
            // centre and the forced title-safe Y.
            tvlightsprite.Draw(gameTime, spriteBatch, new Vector2(position.X+240, Global.ForcedTitleSafeAreaY +372),
                SpriteEffects.None, Color.White, 0, 1000, -1);


        }

        /// <summary>
        /// Same as DrawBoardRoom without the room, figures or tv light. Here the image is shifted
        /// 100 pixels lower.
        /// </summary>
        private void DrawComic(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position)
        {
            Vector2 centerOfTexture = new Vector2(60, 0);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(((int)position.X) - 260, 
                Global.ForcedTitleSafeAreaY - 15, 520,390), new Rectangle(1, 0, 1, 1), Color.Black);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, position+new Vector2(0,100), storyimageSpriteSheetLocation, storyimagecolor, 0, centerOfTexture,  4, SpriteEffects.None, .98f);
            if (storyitems[currentstoryitemnumber].Type == 1 || storyitems[currentstoryitemnumber].Type == 6)
            {
                if (!fadein && myAlpha < 40)
                {
                }
                else
                    spriteBatch.DrawString(Global.ScreenManager.StoryFont, ParseText(storyitems[currentstoryitemnumber].Text, 
                        storytextbox, Global.ScreenManager.StoryFont, 2), new Vector2(storytextbox.X, storytextbox.Y), Color.White,
                        0f, new Vector2(0f, 0f), 2, SpriteEffects.None, .5f);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            float x = ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float y = 250;
            Vector2 titlePosition = new Vector2(x, y);
            // Squaring TransitionPosition eases the slide. At 0.5 the A button image moves 0.25 ×
            // 200 = 50 pixels left.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            titlePosition.X -= transitionOffset * 200;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Example: at 1280x720 the box is X 252, Y 504, width 896, height 360. The width is
            // what ParseText wraps against.
            storytextbox = new Rectangle((int)(spriteBatch.GraphicsDevice.Viewport.Width * .15f+60), (int)(spriteBatch.GraphicsDevice.Viewport.Height * .7f),
                                         (int)(spriteBatch.GraphicsDevice.Viewport.Width * .70f), (int)(spriteBatch.GraphicsDevice.Viewport.Height * .5f));
            // Scale of 1 on X and Y with zero translation leaves positions unchanged.
            Matrix transform = Matrix.CreateScale(new Vector3(1, 1, 0)) *
                            Matrix.CreateTranslation(0, 0, 0);


            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transform);
            // Text lines (types 1 and 6) are drawn at scale 2 in StoryFont. The result is cut to
            // the typed length by ParseText.
            if (storyitems[currentstoryitemnumber].Type == 1 || 
                storyitems[currentstoryitemnumber].Type == 6)
                spriteBatch.DrawString(Global.ScreenManager.StoryFont, ParseText(storyitems[currentstoryitemnumber].Text, 
                    storytextbox, Global.ScreenManager.StoryFont, 2), new Vector2(storytextbox.X, storytextbox.Y), Color.White,
                    0f, new Vector2(0f, 0f), 2, SpriteEffects.None, .5f);

            if (storyimagenum != null)
            {
                // storyimagenum must be a decimal integer here. Example: 17 gives row 1, column 1,
                // so the source rectangle starts at 122, 92, a 120x90 cell plus a 2-pixel gap.
                int storyidnum = Convert.ToInt32(storyimagenum);
                int storyimagerow = storyidnum / 16;
                int storyimagecolumn = storyidnum % 16;
                storyimageSpriteSheetLocation.X = storyimagecolumn* 122;
                storyimageSpriteSheetLocation.Y = storyimagerow * 92;
    
                Vector2 screenCenter = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, Global.ForcedTitleSafeAreaY);
                // Under AlphaBlend, equal colour and alpha channels fade the image evenly. At
                // myAlpha 128 it draws at about half strength.
                storyimagecolor = new Color((byte)myAlpha, (byte)myAlpha, (byte)myAlpha, (byte)myAlpha);
                if (showboard)
                    DrawBoardRoom(gameTime, spriteBatch, screenCenter);
                else
                    DrawComic(gameTime, spriteBatch, screenCenter);
            }
            // Finds the first item of "EMPTY INTRO". Inside that item and the three after it, the
            // A button image is not drawn.
            int empty = GetStoryNumber("EMPTY INTRO");
            if (!(currentstoryitemnumber >= empty && currentstoryitemnumber<=empty+3))
            if (!KeyBoardOnly)
                spriteBatch.Draw(this.ScreenManager.AButtonImage,
                titlePosition + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha,
                0, new Vector2(10, 20), 2, SpriteEffects.None, 2000f);
            
            // The batch is closed before the base drawing runs.
            spriteBatch.End();

            base.Draw(gameTime);

        }
        #endregion
    }
}
