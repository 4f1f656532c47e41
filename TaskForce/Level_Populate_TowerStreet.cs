/*
 * Builds the tower street fight scene by filling the shared fightscene object in a fixed order:
 * scene flags, drawn layers, a door and props, then the walkable boundaries, then a roster of
 * people with its progress and cut-scene tables and the player starts. The boundaries must be
 * added before any person, because every relative spawn height is read from Boundaries[0].y. When
 * the freed check or debug mode passes, entry point 0 builds the whole street with a boss wake-up
 * cut scene, and any other entry point builds only the tower end and starts the players at x 1025.
 * When the check fails, a different roster, a conversation-only cut scene and a tutorial prompt
 * are set instead. Every path ends by recording the scene's Type in Global.ContinueFightIndex.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace TaskForce
{
    partial class Level_Populate
    {
        public void TowerStreet()
        {
            // These four scene-wide settings hold for all three roster branches below, so a change
            // here affects every way into this level.
            this.fightscene.CarryOverTime = true;
            this.fightscene.BossCompletesLevel = false;
            // The backdrop name is set to "none" because the scene is drawn from the
            // BackgroundImage list built below rather than from one named background.
            this.fightscene.Background_Name = "none";
            // The experience multiplier of 2.5 is set once here and is not changed by any of the
            // branches.
            this.fightscene.ExperienceMultiplier = 2.5f;
            Color white = Color.White;
            // The gray backdrop spans the 2000-unit street width, using a 1×1 source rectangle as
            // its second rectangle. It is the only image at depth 9999, and every later image uses
            // 9999.1.
            BackgroundImage backgroundimage = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0.0f, 0.0f), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), white, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999f);
            this.fightscene.BackgroundImages.Add(backgroundimage);
            // Building fronts are laid left to right, each taking a 237×114 source. 237 × 0.75 =
            // 177.75, which matches the 177 step between most of the x positions that follow.
            BackgroundImage backgroundImage1 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Shop Blocks/office front 4", new Vector2(0.0f, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), white, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
            this.fightscene.BackgroundImages.Add(backgroundImage1);
            BackgroundImage backgroundImage2 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Shop Blocks/office front 4", new Vector2(177f, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), white, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
            this.fightscene.BackgroundImages.Add(backgroundImage2);
            BackgroundImage backgroundImage3 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Shop Blocks/office front 4", new Vector2(354f, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), white, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
            this.fightscene.BackgroundImages.Add(backgroundImage3);
            BackgroundImage backgroundImage4 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Shop Blocks/office front 4", new Vector2(531f, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), white, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
            this.fightscene.BackgroundImages.Add(backgroundImage4);
            BackgroundImage backgroundImage5 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Shop Blocks/office front 4", new Vector2(708f, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), white, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
            this.fightscene.BackgroundImages.Add(backgroundImage5);
            // From the sixth front onward the tint changes from white to SandyBrown, and the x
            // step before this one is 187 (708 to 895) rather than 177.
            BackgroundImage backgroundImage6 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Shop Blocks/office front 4", new Vector2(895f, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
            this.fightscene.BackgroundImages.Add(backgroundImage6);
            BackgroundImage backgroundImage7 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Shop Blocks/office front 4", new Vector2(1072f, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
            this.fightscene.BackgroundImages.Add(backgroundImage7);
            // The ninth slot uses the tower art instead of the office front. The door added below
            // at x 1337.9 lies inside this slot's span, which runs from 1249 to about 1426.
            BackgroundImage backgroundImage8 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Shop Blocks/colt tower", new Vector2(1249f, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
            this.fightscene.BackgroundImages.Add(backgroundImage8);
            BackgroundImage backgroundImage9 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Shop Blocks/office front 4", new Vector2(1426f, 0.0f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
            this.fightscene.BackgroundImages.Add(backgroundImage9);
            // The door's x of 1337.9 sits between the tower image at 1249 and the next front at
            // 1426. Its other arguments are passed as they stand.
            this.fightscene.AddDoorToNewLevel(new Vector2(1337.9f, 82.35f), 104, 78, 0, true);
            // Two sidewalk rows are tiled at y 86 and y 186. x runs 0, 219, …, 1971, which is ten
            // passes and twenty images. 293 × 0.75 = 219.75, so each tile reaches just past the
            // start of the next one.
            for (float startx = 0.0f; (double)startx < 2000.0; startx += 219f)
            {
                BackgroundImage backgroundImage10 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(startx, 86f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), white, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
                this.fightscene.BackgroundImages.Add(backgroundImage10);
                BackgroundImage backgroundImage11 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(startx, 186f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 293, 39), white, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
                this.fightscene.BackgroundImages.Add(backgroundImage11);
            }
            // The stripe row at y 146 sits between the two sidewalk rows. x runs 0, 175, …, 1925,
            // which is twelve tiles, and 234 × 0.75 = 175.5 matches the 175 step.
            for (float startx = 0.0f; (double)startx < 2000.0; startx += 175f)
            {
                BackgroundImage backgroundImage10 = new BackgroundImage(this.fightscene, "Graphics/Backgrounds/Stock/stripe1", new Vector2(startx, 146f), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 234, 6), Color.White, 0.0f, new Vector2(0.0f, 0.0f), 0.75f, SpriteEffects.None, 9999.1f);
                this.fightscene.BackgroundImages.Add(backgroundImage10);
            }
            // This loop places objects of kind 18 at x 177, 354, 531 and 708. The next value, 885,
            // fails the 800 limit, so exactly four are added, each lining up with a building
            // front's x.
            for (float startx = 177f; (double)startx < 800.0; startx += 177f)
                this.fightscene.AddObject(new Vector2(startx, 90f), 18);
            // A single object of kind 0 is placed at x 450, y 95, among the type-18 objects.
            this.fightscene.AddObject(new Vector2(450f, 95f), 0);
            // Each boundary coordinate is multiplied by Backgroundzoom, so the walk area scales
            // with the background. The first two boundaries differ only in their second argument
            // (110 versus 195) and span the full 2000 width with a thickness of 1.
            Boundary boundary1 = new Boundary(0, (int)(110.0 * (double)this.fightscene.Backgroundzoom), (int)(2000.0 * (double)this.fightscene.Backgroundzoom), 1);
            // This is added first, so it becomes Boundaries[0] if the list was empty on entry, and
            // every y + offset spawn below is measured from its y.
            this.fightscene.Boundaries.Add(boundary1);
            Boundary boundary2 = new Boundary(0, (int)(195.0 * (double)this.fightscene.Backgroundzoom), (int)(2000.0 * (double)this.fightscene.Backgroundzoom), 1);
            this.fightscene.Boundaries.Add(boundary2);
            // The last two boundaries are 1 wide and 130 tall and differ only in their first
            // argument. They sit at x 0 and at 2000 × zoom, closing the left and right ends of the
            // area bounded by the two long boundaries.
            Boundary boundary3 = new Boundary(0, (int)(110.0 * (double)this.fightscene.Backgroundzoom), 1, (int)(130.0 * (double)this.fightscene.Backgroundzoom));
            this.fightscene.Boundaries.Add(boundary3);
            Boundary boundary4 = new Boundary((int)(2000.0 * (double)this.fightscene.Backgroundzoom), (int)(110.0 * (double)this.fightscene.Backgroundzoom), 1, (int)(130.0 * (double)this.fightscene.Backgroundzoom));
            this.fightscene.Boundaries.Add(boundary4);
            // The debug flag forces the same roster as the freed check, so the fuller branch can
            // be reached in debug mode regardless of save progress.
            if (Global.playerglobals[0].CheckIfFirstEightMissFistPunchersFreed() || Global.DebugMode)
            {
                // Entry point 0 builds the full street from the left end. Any other entry point
                // skips the street crowd and builds only the tower-end group.
                if (this.fightscene.EntryPoint == 0)
                {
                    // People are created in groups of three that share the same fourth and fifth
                    // constructor arguments (here 13 and 349). The y values are offsets from
                    // Boundaries[0].y, so moving that boundary moves every group with it.
                    Person person1 = new Person(this.level, this.fightscene, new Vector2(300f, (float)(this.fightscene.Boundaries[0].y + 25)), 13, 349f, false);
                    Person person2 = new Person(this.level, this.fightscene, new Vector2(340f, (float)(this.fightscene.Boundaries[0].y + 30)), 13, 349f, false);
                    Person person3 = new Person(this.level, this.fightscene, new Vector2(330f, (float)(this.fightscene.Boundaries[0].y + 55)), 13, 349f, false);
                    this.fightscene.Persons.Add(person1);
                    this.fightscene.Persons.Add(person2);
                    this.fightscene.Persons.Add(person3);
                    Person person4 = new Person(this.level, this.fightscene, new Vector2(200f, (float)(this.fightscene.Boundaries[0].y + 25)), 13, 349f, false);
                    Person person5 = new Person(this.level, this.fightscene, new Vector2(240f, (float)(this.fightscene.Boundaries[0].y + 30)), 32, 349f, false);
                    Person person6 = new Person(this.level, this.fightscene, new Vector2(230f, (float)(this.fightscene.Boundaries[0].y + 55)), 32, 349f, false);
                    this.fightscene.Persons.Add(person4);
                    this.fightscene.Persons.Add(person5);
                    this.fightscene.Persons.Add(person6);
                    Person person7 = new Person(this.level, this.fightscene, new Vector2(400f, (float)(this.fightscene.Boundaries[0].y + 25)), 32, 499f, false);
                    // Some people get an explicit PersonState.waitforrange. The others use the
                    // constructor's default state.
                    Person person8 = new Person(this.level, this.fightscene, new Vector2(480f, (float)(this.fightscene.Boundaries[0].y + 30)), 13, 499f, false, PersonState.waitforrange);
                    Person person9 = new Person(this.level, this.fightscene, new Vector2(400f, (float)(this.fightscene.Boundaries[0].y + 45)), 32, 499f, false);
                    this.fightscene.Persons.Add(person7);
                    this.fightscene.Persons.Add(person8);
                    this.fightscene.Persons.Add(person9);
                    Person person10 = new Person(this.level, this.fightscene, new Vector2(500f, (float)(this.fightscene.Boundaries[0].y + 25)), 13, 499f, false);
                    Person person11 = new Person(this.level, this.fightscene, new Vector2(520f, (float)(this.fightscene.Boundaries[0].y + 30)), 32, 499f, false, PersonState.waitforrange);
                    Person person12 = new Person(this.level, this.fightscene, new Vector2(500f, (float)(this.fightscene.Boundaries[0].y + 45)), 13, 499f, false);
                    this.fightscene.Persons.Add(person10);
                    this.fightscene.Persons.Add(person11);
                    this.fightscene.Persons.Add(person12);
                    // In this group two of the three start in waitforrange, one of them only 10
                    // below the first boundary.
                    Person person13 = new Person(this.level, this.fightscene, new Vector2(570f, (float)(this.fightscene.Boundaries[0].y + 45)), 55, 699f, false, PersonState.waitforrange);
                    Person person14 = new Person(this.level, this.fightscene, new Vector2(580f, (float)(this.fightscene.Boundaries[0].y + 10)), 32, 699f, false, PersonState.waitforrange);
                    Person person15 = new Person(this.level, this.fightscene, new Vector2(585f, (float)(this.fightscene.Boundaries[0].y + 45)), 55, 699f, false);
                    this.fightscene.Persons.Add(person13);
                    this.fightscene.Persons.Add(person14);
                    this.fightscene.Persons.Add(person15);
                    Person person16 = new Person(this.level, this.fightscene, new Vector2(670f, (float)(this.fightscene.Boundaries[0].y + 45)), 55, 699f, false, PersonState.waitforrange);
                    Person person17 = new Person(this.level, this.fightscene, new Vector2(680f, (float)(this.fightscene.Boundaries[0].y + 10)), 32, 699f, false, PersonState.waitforrange);
                    Person person18 = new Person(this.level, this.fightscene, new Vector2(625f, (float)(this.fightscene.Boundaries[0].y + 45)), 55, 699f, false);
                    this.fightscene.Persons.Add(person16);
                    this.fightscene.Persons.Add(person17);
                    this.fightscene.Persons.Add(person18);
                    // This last street group shares 999 as its fifth argument. The groups so far
                    // step 349, 499, 699, 999 as their x positions move right.
                    Person person19 = new Person(this.level, this.fightscene, new Vector2(900f, (float)(this.fightscene.Boundaries[0].y + 25)), 55, 999f, false);
                    Person person20 = new Person(this.level, this.fightscene, new Vector2(950f, (float)(this.fightscene.Boundaries[0].y + 30)), 55, 999f, false);
                    Person person21 = new Person(this.level, this.fightscene, new Vector2(985f, (float)(this.fightscene.Boundaries[0].y + 45)), 32, 999f, false, PersonState.waitforrange);
                    this.fightscene.Persons.Add(person19);
                    this.fightscene.Persons.Add(person20);
                    this.fightscene.Persons.Add(person21);
                    // This person is added with x 44255, far beyond the 2000-wide boundaries. The
                    // same line appears in every roster branch.
                    Person person22 = new Person(this.level, this.fightscene, new Vector2(44255f, (float)(this.fightscene.Boundaries[0].y + 45)), 13, 1299f, false, PersonState.waitforrange);
                    this.fightscene.Persons.Add(person22);
                    // Two people of kind 170 are added in the dead state at fixed y 95, not
                    // relative to the boundary. In the check-failed branch the same two are
                    // created in waitforrange instead.
                    Person person23 = new Person(this.level, this.fightscene, new Vector2(1370f, 95f), 170, 1300f, false, PersonState.dead);
                    this.fightscene.Persons.Add(person23);
                    Person person24 = new Person(this.level, this.fightscene, new Vector2(1320f, 95f), 170, 1300f, false, PersonState.dead);
                    this.fightscene.Persons.Add(person24);
                    // These three stay in waitforrange until the wakeup events further down switch
                    // them to attack. The cut-scene events hold references to these exact objects.
                    Person person25 = new Person(this.level, this.fightscene, new Vector2(1250f, (float)(this.fightscene.Boundaries[0].y + 25)), 32, 1299f, false, PersonState.waitforrange);
                    Person person26 = new Person(this.level, this.fightscene, new Vector2(1245f, (float)(this.fightscene.Boundaries[0].y + 35)), 32, 1299f, false, PersonState.waitforrange);
                    Person person27 = new Person(this.level, this.fightscene, new Vector2(1255f, (float)(this.fightscene.Boundaries[0].y + 45)), 32, 1299f, false, PersonState.waitforrange);
                    this.fightscene.Persons.Add(person25);
                    this.fightscene.Persons.Add(person26);
                    this.fightscene.Persons.Add(person27);
                    // The boss is the only person in this branch constructed with true as its
                    // sixth argument. Its Name is copied to BossName, and WaitForWhatRange is set
                    // only after construction.
                    Person person28 = new Person(this.level, this.fightscene, new Vector2(1195f, 115f), 31, 1300f, true, PersonState.waitforrange);
                    this.fightscene.Persons.Add(person28);
                    this.fightscene.BossName = person28.Name;
                    person28.WaitForWhatRange = 50;
                    // The progress table has seven rising values, ending with a repeated 1500 and
                    // then 3000.
                    this.fightscene.ProgressList = new int[7]
                    {
            354,
            531,
            708,
            1000,
            1500,
            1500,
            3000
                    };
                    // The cut-scene trigger table pairs 1020 with 9999. There are two entries,
                    // matching the two endcutscene events added below.
                    this.fightscene.CutSceneTriggerList = new int[2] { 1020, 9999 };
                    // The events are added in this order: move to (1075, 115), conversation 511
                    // with the boss, wake the boss and then the three guards into attack with the
                    // value 10, then two identical endcutscene events at (1000, 105).
                    CutSceneEvent cutSceneEvent1 = new CutSceneEvent(this.fightscene, CutSceneEventType.movetoposition, new Vector2(1075f, 115f), false);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent1);
                    CutSceneEvent cutSceneEvent2 = new CutSceneEvent(this.fightscene, CutSceneEventType.conversation, 511, person28);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent2);
                    CutSceneEvent cutSceneEvent3 = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person28, PersonState.attack, 10);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent3);
                    CutSceneEvent cutSceneEvent4 = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person25, PersonState.attack, 10);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent4);
                    CutSceneEvent cutSceneEvent5 = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person26, PersonState.attack, 10);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent5);
                    CutSceneEvent cutSceneEvent6 = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person27, PersonState.attack, 10);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent6);
                    CutSceneEvent cutSceneEvent7 = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent7);
                    CutSceneEvent cutSceneEvent8 = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent8);
                    // Player starts form a diagonal at the left edge, each 10 further left and 10
                    // lower. Player 3 is first at x 60 and y + 20, and player 4 is last at x 30
                    // and y + 50.
                    this.fightscene.Player3Start = new Vector2(60f, (float)(this.fightscene.Boundaries[0].y + 20));
                    this.fightscene.Player1Start = new Vector2(50f, (float)(this.fightscene.Boundaries[0].y + 30));
                    this.fightscene.Player2Start = new Vector2(40f, (float)(this.fightscene.Boundaries[0].y + 40));
                    this.fightscene.Player4Start = new Vector2(30f, (float)(this.fightscene.Boundaries[0].y + 50));
                }
                else
                {
                    // This later entry builds only the tower-end group: the far-off person, the
                    // two dead kind-170 people, the three guards and the boss. These are the same
                    // values as the last part of the entry-point-0 roster.
                    Person person20 = new Person(this.level, this.fightscene, new Vector2(44255f, (float)(this.fightscene.Boundaries[0].y + 45)), 13, 1299f, false, PersonState.waitforrange);
                    this.fightscene.Persons.Add(person20);
                    Person person21 = new Person(this.level, this.fightscene, new Vector2(1370f, 95f), 170, 1300f, false, PersonState.dead);
                    this.fightscene.Persons.Add(person21);
                    Person person22 = new Person(this.level, this.fightscene, new Vector2(1320f, 95f), 170, 1300f, false, PersonState.dead);
                    this.fightscene.Persons.Add(person22);
                    Person person23 = new Person(this.level, this.fightscene, new Vector2(1250f, (float)(this.fightscene.Boundaries[0].y + 25)), 32, 1299f, false, PersonState.waitforrange);
                    Person person24 = new Person(this.level, this.fightscene, new Vector2(1245f, (float)(this.fightscene.Boundaries[0].y + 35)), 32, 1299f, false, PersonState.waitforrange);
                    Person person25 = new Person(this.level, this.fightscene, new Vector2(1255f, (float)(this.fightscene.Boundaries[0].y + 45)), 32, 1299f, false, PersonState.waitforrange);
                    this.fightscene.Persons.Add(person23);
                    this.fightscene.Persons.Add(person24);
                    this.fightscene.Persons.Add(person25);
                    // The boss setup matches the entry-point-0 branch: the sixth argument is true,
                    // BossName comes from this person, and the wait range is set to 50.
                    Person person26 = new Person(this.level, this.fightscene, new Vector2(1195f, 115f), 31, 1300f, true, PersonState.waitforrange);
                    this.fightscene.Persons.Add(person26);
                    this.fightscene.BossName = person26.Name;
                    person26.WaitForWhatRange = 50;
                    // The three kept values (1500, 1500, 3000) are the last three of the
                    // seven-entry table. The four dropped values (354 to 1000) all lie below the
                    // 1025 start x set below.
                    this.fightscene.ProgressList = new int[3]
                    {
            1500,
            1500,
            3000
                    };
                    // The first trigger is 0 here instead of 1020, which is below the players'
                    // start x of 1025.
                    this.fightscene.CutSceneTriggerList = new int[2] { 0, 9999 };
                    // Player 1 anchors a 2×2 block at x 1025, y + 35. Player 2 is 20 lower, player
                    // 3 is 20 to the left, and player 4 is both. For example, with a boundary y of
                    // 110 the block spans (1005 to 1025, 145 to 165).
                    this.fightscene.Player1Start = new Vector2(1025f, (float)(this.fightscene.Boundaries[0].y + 35));
                    this.fightscene.Player2Start = new Vector2(this.fightscene.Player1Start.X, this.fightscene.Player1Start.Y + 20f);
                    this.fightscene.Player3Start = new Vector2(this.fightscene.Player1Start.X - 20f, this.fightscene.Player1Start.Y);
                    this.fightscene.Player4Start = new Vector2(this.fightscene.Player1Start.X - 20f, this.fightscene.Player1Start.Y + 20f);
                    // These events are the same sequence as in the entry-point-0 branch, pointing
                    // at this branch's boss and guard objects.
                    CutSceneEvent cutSceneEvent1 = new CutSceneEvent(this.fightscene, CutSceneEventType.movetoposition, new Vector2(1075f, 115f), false);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent1);
                    CutSceneEvent cutSceneEvent2 = new CutSceneEvent(this.fightscene, CutSceneEventType.conversation, 511, person26);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent2);
                    CutSceneEvent cutSceneEvent3 = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person26, PersonState.attack, 10);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent3);
                    CutSceneEvent cutSceneEvent4 = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person23, PersonState.attack, 10);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent4);
                    CutSceneEvent cutSceneEvent5 = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person24, PersonState.attack, 10);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent5);
                    CutSceneEvent cutSceneEvent6 = new CutSceneEvent(this.fightscene, CutSceneEventType.wakeup, person25, PersonState.attack, 10);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent6);
                    CutSceneEvent cutSceneEvent7 = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent7);
                    CutSceneEvent cutSceneEvent8 = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                    this.fightscene.CutSceneEvents.Add(cutSceneEvent8);
                }
                // The save line is set after the inner if/else, so both entry points get 1025,
                // which is the same x the later entry uses for player 1.
                this.fightscene.SaveLine = 1025;
            }
            else
            {
                // In the check-failed branch the street crowd is rebuilt with some kinds swapped.
                // For example, the second and fourth groups use 13 and 55 where the other branch
                // uses 32.
                Person person11 = new Person(this.level, this.fightscene, new Vector2(300f, (float)(this.fightscene.Boundaries[0].y + 25)), 13, 349f, false);
                Person person12 = new Person(this.level, this.fightscene, new Vector2(340f, (float)(this.fightscene.Boundaries[0].y + 30)), 13, 349f, false);
                Person person13 = new Person(this.level, this.fightscene, new Vector2(330f, (float)(this.fightscene.Boundaries[0].y + 55)), 13, 349f, false);
                this.fightscene.Persons.Add(person11);
                this.fightscene.Persons.Add(person12);
                this.fightscene.Persons.Add(person13);
                Person person14 = new Person(this.level, this.fightscene, new Vector2(200f, (float)(this.fightscene.Boundaries[0].y + 25)), 13, 349f, false);
                Person person15 = new Person(this.level, this.fightscene, new Vector2(240f, (float)(this.fightscene.Boundaries[0].y + 30)), 32, 349f, false);
                Person person16 = new Person(this.level, this.fightscene, new Vector2(230f, (float)(this.fightscene.Boundaries[0].y + 55)), 13, 349f, false);
                this.fightscene.Persons.Add(person14);
                this.fightscene.Persons.Add(person15);
                this.fightscene.Persons.Add(person16);
                Person person17 = new Person(this.level, this.fightscene, new Vector2(400f, (float)(this.fightscene.Boundaries[0].y + 25)), 55, 499f, false);
                Person person18 = new Person(this.level, this.fightscene, new Vector2(480f, (float)(this.fightscene.Boundaries[0].y + 30)), 13, 499f, false, PersonState.waitforrange);
                Person person19 = new Person(this.level, this.fightscene, new Vector2(400f, (float)(this.fightscene.Boundaries[0].y + 45)), 55, 499f, false);
                this.fightscene.Persons.Add(person17);
                this.fightscene.Persons.Add(person18);
                this.fightscene.Persons.Add(person19);
                Person person20 = new Person(this.level, this.fightscene, new Vector2(500f, (float)(this.fightscene.Boundaries[0].y + 25)), 13, 499f, false);
                Person person21 = new Person(this.level, this.fightscene, new Vector2(520f, (float)(this.fightscene.Boundaries[0].y + 30)), 13, 499f, false, PersonState.waitforrange);
                Person person22 = new Person(this.level, this.fightscene, new Vector2(500f, (float)(this.fightscene.Boundaries[0].y + 45)), 13, 499f, false);
                this.fightscene.Persons.Add(person20);
                this.fightscene.Persons.Add(person21);
                this.fightscene.Persons.Add(person22);
                Person person23 = new Person(this.level, this.fightscene, new Vector2(570f, (float)(this.fightscene.Boundaries[0].y + 45)), 55, 699f, false, PersonState.waitforrange);
                Person person24 = new Person(this.level, this.fightscene, new Vector2(580f, (float)(this.fightscene.Boundaries[0].y + 10)), 13, 699f, false, PersonState.waitforrange);
                Person person25 = new Person(this.level, this.fightscene, new Vector2(585f, (float)(this.fightscene.Boundaries[0].y + 45)), 55, 699f, false);
                this.fightscene.Persons.Add(person23);
                this.fightscene.Persons.Add(person24);
                this.fightscene.Persons.Add(person25);
                Person person26 = new Person(this.level, this.fightscene, new Vector2(670f, (float)(this.fightscene.Boundaries[0].y + 45)), 55, 699f, false, PersonState.waitforrange);
                Person person27 = new Person(this.level, this.fightscene, new Vector2(680f, (float)(this.fightscene.Boundaries[0].y + 10)), 32, 699f, false, PersonState.waitforrange);
                Person person28 = new Person(this.level, this.fightscene, new Vector2(625f, (float)(this.fightscene.Boundaries[0].y + 45)), 55, 699f, false);
                this.fightscene.Persons.Add(person26);
                this.fightscene.Persons.Add(person27);
                this.fightscene.Persons.Add(person28);
                Person person29 = new Person(this.level, this.fightscene, new Vector2(900f, (float)(this.fightscene.Boundaries[0].y + 25)), 55, 999f, false);
                Person person30 = new Person(this.level, this.fightscene, new Vector2(950f, (float)(this.fightscene.Boundaries[0].y + 30)), 55, 999f, false);
                Person person31 = new Person(this.level, this.fightscene, new Vector2(985f, (float)(this.fightscene.Boundaries[0].y + 45)), 32, 999f, false, PersonState.waitforrange);
                this.fightscene.Persons.Add(person29);
                this.fightscene.Persons.Add(person30);
                this.fightscene.Persons.Add(person31);
                Person person32 = new Person(this.level, this.fightscene, new Vector2(44255f, (float)(this.fightscene.Boundaries[0].y + 45)), 13, 1299f, false, PersonState.waitforrange);
                this.fightscene.Persons.Add(person32);
                // Here both kind-170 people start in waitforrange instead of dead. No person in
                // this branch gets true as the sixth argument.
                Person person33 = new Person(this.level, this.fightscene, new Vector2(1370f, 95f), 170, 1300f, false, PersonState.waitforrange);
                this.fightscene.Persons.Add(person33);
                Person person34 = new Person(this.level, this.fightscene, new Vector2(1320f, 95f), 170, 1300f, false, PersonState.waitforrange);
                this.fightscene.Persons.Add(person34);
                // BossName comes from the second kind-170 person. Unlike the other branches, no
                // WaitForWhatRange is set and no wakeup events are added.
                this.fightscene.BossName = person34.Name;
                this.fightscene.ProgressList = new int[7]
                {
        354,
        531,
        708,
        1000,
        1500,
        1500,
        3000
                };
                // The trigger moves to 1120, and the cut scene moves to (1210, 115) and runs
                // conversation 510 instead of 511. It has no wakeup steps between the conversation
                // and the two endcutscene events.
                this.fightscene.CutSceneTriggerList = new int[2] { 1120, 9999 };
                CutSceneEvent cutSceneEvent1 = new CutSceneEvent(this.fightscene, CutSceneEventType.movetoposition, new Vector2(1210f, 115f), false);
                this.fightscene.CutSceneEvents.Add(cutSceneEvent1);
                CutSceneEvent cutSceneEvent2 = new CutSceneEvent(this.fightscene, CutSceneEventType.conversation, 510, person34);
                this.fightscene.CutSceneEvents.Add(cutSceneEvent2);
                CutSceneEvent cutSceneEvent3 = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                this.fightscene.CutSceneEvents.Add(cutSceneEvent3);
                CutSceneEvent cutSceneEvent4 = new CutSceneEvent(this.fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105f), true);
                this.fightscene.CutSceneEvents.Add(cutSceneEvent4);
                // The player starts use the same left-edge diagonal as the entry-point-0 branch.
                this.fightscene.Player3Start = new Vector2(60f, (float)(this.fightscene.Boundaries[0].y + 20));
                this.fightscene.Player1Start = new Vector2(50f, (float)(this.fightscene.Boundaries[0].y + 30));
                this.fightscene.Player2Start = new Vector2(40f, (float)(this.fightscene.Boundaries[0].y + 40));
                this.fightscene.Player4Start = new Vector2(30f, (float)(this.fightscene.Boundaries[0].y + 50));
                // The tutorial prompt's y is computed from the bottom of the HUD so that it sits
                // 20 below it.
                int hudBottom = this.BottomOfHUDYPos();
                // The tutorial arrays are parallel, each with two entries and index 0 holding the
                // live prompt. Index 1 holds placeholders: 0 values and a 9999 trigger x.
                this.fightscene.TutorialTriggerList = new int[2] { 11, 0 };
                // new bool[2] leaves both lock flags false.
                this.fightscene.TutorialIsLocked = new bool[2];
                this.fightscene.TutorialXPosList = new int[2] { 150, 0 };
                this.fightscene.TutorialYPosList = new int[2] { hudBottom + 20, 0 };
                // The prompt's trigger x of 1250 lies past the cut-scene trigger at 1120 and the
                // boss's conversation spot at 1210.
                this.fightscene.TutorialTriggerXPosList = new int[2] { 1250, 9999 };
                this.fightscene.TutorialDisplayTimeList = new float[2] { 5f, 5f };
            }
            // This runs after every branch, so the continue index is set to the scene's Type no
            // matter which roster was built.
            Global.ContinueFightIndex = this.fightscene.Type;
        }
    }
}
