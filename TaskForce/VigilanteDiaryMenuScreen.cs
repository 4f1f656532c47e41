/*
 * Lists unlocked diary cutscenes eight at a time. The constructor walks a fixed sequence of
 * entries and counts each one that is always shown or whose GameConditions slot for player one
 * equals 1. It skips the first offset of those, adds the next eight, and adds a More entry only
 * when another unlocked entry follows. More pushes a new instance with the offset raised by eight,
 * and Back uses the cancel path. Each selection handler pushes its cutscene screen only while this
 * screen's state is Active.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

namespace TaskForce
{
    /// <summary>
    /// Pages share no instance state. The next page receives only its offset, and it reads the same
    /// global unlock flags again.
    /// </summary>
    class VigilanteDiaryMenuScreen : MenuScreen
    {
        /// <summary>
        /// This is the number of unlocked entries skipped before this page starts. It is kept so
        /// More can build the following page from it.
        /// </summary>
        int entryoffset = 0;
      
        /// <summary>
        /// Offset 0 starts at the first unlocked entry. A negative offset behaves like 0, because
        /// indextotal is already above it on the first count. An offset at or beyond the unlocked
        /// count leaves a page holding only Back.
        /// </summary>
        public VigilanteDiaryMenuScreen(int offset)
            : base("")
        {
            entryoffset = offset;

            // index counts entries added to this page, and indextotal counts unlocked entries met
            // so far. maxreached records that an unlocked entry was found after the page already
            // held eight.
            int index = 0;
            int indextotal = 0;
            bool maxreached = false;



            // Every entry is built up front, even one that ends up locked or on another page. Only
            // the Add calls below decide what appears, and labels are upper-cased before display.
            MenuEntry one = new MenuEntry("San Cruces Intro".ToUpper());
            MenuEntry two = new MenuEntry("Dr. Karate Surgery".ToUpper());
            MenuEntry three = new MenuEntry("Fist Puncher Intro".ToUpper());
            MenuEntry four = new MenuEntry("You Failed".ToUpper());
            MenuEntry five = new MenuEntry("Your Mission".ToUpper());
            MenuEntry six = new MenuEntry("Wanted Poster".ToUpper());
            MenuEntry seven = new MenuEntry("Milkman's Note".ToUpper());
            MenuEntry eight = new MenuEntry("Kidnapping Headline".ToUpper());
            MenuEntry nine = new MenuEntry("O'Grady and the Kid Join".ToUpper());
            MenuEntry ten = new MenuEntry("Mayor's Press Conference".ToUpper());
            MenuEntry eleven = new MenuEntry("Anarchy Overtakes City".ToUpper());
            MenuEntry twelve = new MenuEntry("Dr. Karate Intro".ToUpper());
            MenuEntry thirteen = new MenuEntry("Beekeeper Intro".ToUpper());
            MenuEntry fourteen = new MenuEntry("Steroid Jackson Intro".ToUpper());
            MenuEntry fifteen = new MenuEntry("Hella Fistgerald Intro".ToUpper());
            MenuEntry sixteen = new MenuEntry("O'Grady Intro".ToUpper());
            MenuEntry seventeen = new MenuEntry("Kid Justice Intro".ToUpper());
            MenuEntry eightteen = new MenuEntry("Preston Endicott Intro".ToUpper());
            MenuEntry nineteen = new MenuEntry("De Capitan Intro".ToUpper());
            MenuEntry twenty = new MenuEntry("Steven Dengler Intro".ToUpper());
            MenuEntry twentyone = new MenuEntry("Zotmeister Intro".ToUpper());
            MenuEntry twentytwo = new MenuEntry("Ash Vickers Intro".ToUpper());
            MenuEntry twentythree = new MenuEntry("Chairman Kodoshin Intro".ToUpper());
            MenuEntry twentyfour = new MenuEntry("Milkman Defeated".ToUpper());
            MenuEntry twentyfive = new MenuEntry("Lady Chop Chop Defeated".ToUpper());



            MenuEntry twentysix = new MenuEntry("More...".ToUpper());
            MenuEntry twentyseven = new MenuEntry("Back".ToUpper());

              
            // Handlers are bound to the entry objects, not to page positions. An entry keeps its
            // handler wherever paging places it.
            one.Selected += SanCrucesIntroMenuEntrySelected;
            two.Selected += dksurgeryMenuEntryMenuEntrySelected;
            three.Selected += GameIntroMenuEntryMenuEntrySelected;
            four.Selected += TooLateMenuEntrySelected;
            five.Selected += GoToTheCityMenuEntrySelected;
            six.Selected += wantedposterMenuEntrySelected;
            seven.Selected += gigglesnotesMenuEntrySelected;
            eight.Selected += NewspaperMenuEntrySelected;
            nine.Selected += OGradyJoinsMenuEntrySelected;
            ten.Selected += PressConferenceMenuEntrySelected;
            eleven.Selected += anarchyMenuEntrySelected;
            twelve.Selected += drkMenuEntrySelected;
            thirteen.Selected += beekeeperMenuEntrySelected;
            fourteen.Selected += steroidMenuEntrySelected;
            fifteen.Selected += hellaMenuEntrySelected;
            sixteen.Selected += ogradyMenuEntrySelected;
            seventeen.Selected += kidMenuEntrySelected;
            eightteen.Selected += prestonMenuEntrySelected;
            nineteen.Selected += decapMenuEntrySelected;
            twenty.Selected += stevenMenuEntrySelected;
            twentyone.Selected += zotMenuEntrySelected;
            twentytwo.Selected += ashMenuEntrySelected;
            twentythree.Selected += kodoshinMenuEntrySelected;
            twentyfour.Selected += milkmandiesMenuEntrySelected;
            twentyfive.Selected += chopchopdefeatedMenuEntrySelected;

            // Back and More are added outside the counting, so neither uses up one of the eight
            // slots.
            twentyseven.Selected += OnCancel;
            twentysix.Selected += moreMenuEntrySelected;
                      
            // Every entry repeats this pattern: bump indextotal, skip while it is at or below
            // offset, add while fewer than eight are on the page, otherwise set maxreached. With
            // 20 unlocked entries and offset 8, entries 1 to 8 are skipped, 9 to 16 are added, and
            // 17 sets maxreached, so More appears. Its page at offset 16 shows 17 to 20 with no
            // More.
            indextotal++;
            if (indextotal > offset)
            {
                if (index < 8)
                {
                    MenuEntries.Add(one);
                    index++;
                }
                else
                    maxreached = true;
            }


            // The first two entries are counted unconditionally. Offset 0 therefore always begins
            // with them, and every later page's skip count includes them.
            indextotal++;
            if (indextotal > offset)
            {
                if (index < 8)
                {
                    MenuEntries.Add(two);
                    index++;
                }
                else
                    maxreached = true;
            }

            // From here on, each entry counts only when its GameConditions slot is exactly 1. A
            // locked entry neither takes a slot nor advances indextotal, so later unlocked entries
            // move up to fill the page.
            if (Global.playerglobals[0].GameConditions[5] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(three);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            // Slots 5 through 10 gate entries three through eight in order.
            if (Global.playerglobals[0].GameConditions[6] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(four);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[7] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(five);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[8] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(six);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[9] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(seven);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[10] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(eight);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            // Entries are listed in the order these checks run, not in slot or variable order.
            // Slot 12 (nine) is tested before slot 11 (ten), so O'Grady joining lists ahead of the
            // press conference.
            if (Global.playerglobals[0].GameConditions[12] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(nine);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[11] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(ten);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            // eleven is gated on slot 27, apart from the run of neighbouring slots.
            if (Global.playerglobals[0].GameConditions[27] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(eleven);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[13] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(twelve);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            // Slot 15 adds fourteen before slot 14 adds thirteen, so the Steroid Jackson entry
            // lists ahead of the Beekeeper one.
            if (Global.playerglobals[0].GameConditions[15] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(fourteen);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }
           

            if (Global.playerglobals[0].GameConditions[14] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(thirteen);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[16] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(fifteen);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            // Slot 18 adds sixteen before slot 17 adds seventeen, so the O'Grady intro lists ahead
            // of Kid Justice.
            if (Global.playerglobals[0].GameConditions[18] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(sixteen);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[17] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(seventeen);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            // eightteen, nineteen and twenty follow slots 19, 20 and 21 in order.
            if (Global.playerglobals[0].GameConditions[19] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(eightteen);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[20] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(nineteen);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[21] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(twenty);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            // Slot 22 adds twentytwo and slot 23 adds twentyone, so Ash Vickers lists before
            // Zotmeister.
            if (Global.playerglobals[0].GameConditions[22] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(twentytwo);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[23] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(twentyone);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            if (Global.playerglobals[0].GameConditions[24] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(twentythree);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }

            // Slot 35 is tested before slot 30, so Milkman Defeated lists before Lady Chop Chop
            // Defeated.
            if (Global.playerglobals[0].GameConditions[35] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(twentyfour);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }


            if (Global.playerglobals[0].GameConditions[30] == 1)
            {
                indextotal++;
                if (indextotal > offset)
                {
                    if (index < 8)
                    {
                        MenuEntries.Add(twentyfive);
                        index++;
                    }
                    else
                        maxreached = true;
                }
            }


            // maxreached is set only when an unlocked entry exists beyond the eight shown. With
            // exactly eight unlocked at offset 0, all eight fit and no More appears.
            if (maxreached)
                MenuEntries.Add(twentysix);
                    
            // Back is always the final entry, after More when More is present.
            MenuEntries.Add(twentyseven);
        }



        protected void moreMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The new page is pushed on top, and this screen is not removed here, so paging deeper
            // adds one screen per page. The offset grows by 8, matching the page size tested in
            // the constructor.
            ScreenManager.AddScreen(new VigilanteDiaryMenuScreen(entryoffset + 8), e.PlayerIndex);
        }



        void SanCrucesIntroMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Each handler checks for Active first, so a selection starts a cutscene only while
            // this screen is in the Active state. In any other state, the selection does nothing.
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new AnimationScreen(), e.PlayerIndex);
        }

        void dksurgeryMenuEntryMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new AnimationScreen2(), e.PlayerIndex);
        }

        void GameIntroMenuEntryMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneIntro(false, true), e.PlayerIndex);
        }

        void TooLateMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new AnimationScreen3(true), e.PlayerIndex);
        }


        void GoToTheCityMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutsceneGoToTheCity(true), e.PlayerIndex);
        }


        void wantedposterMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The wanted poster screen receives the selecting controller and 0 in its constructor,
            // in addition to the controller given to AddScreen. The Milkman's note and press
            // conference handlers follow the same form.
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneWantedPoster(e.PlayerIndex, 0), e.PlayerIndex);
        }


        void gigglesnotesMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
            {
                ScreenManager.AddScreen(new CutSceneGigglesNote(e.PlayerIndex, 0), e.PlayerIndex);
            }
        }


        

        void PressConferenceMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutsceneMayorsPressConference(e.PlayerIndex, 0), e.PlayerIndex);
        }


      
        /// <summary>
        /// This passes the same label as drkMenuEntrySelected but builds a
        /// CutSceneEstablishBoardroom instead of the shared boardroom intro screen.
        /// </summary>
        void EstablishBoardroomMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneEstablishBoardroom("DR KARATE INTRO"), e.PlayerIndex);
        }

        void OGradyJoinsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneOGradyJoins(), e.PlayerIndex);
        }
        void NewspaperMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneNewspaper(e.PlayerIndex), e.PlayerIndex);
        }

        void anarchyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The boardroom intros all share CutSceneBoardroomIntros and are told apart only by
            // the label string. They pass null to AddScreen where the other handlers pass
            // e.PlayerIndex.
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("ANARCHY INTRO"), null);
        }

        void drkMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("DR KARATE INTRO"), null);
        }

        void beekeeperMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("BEEKEEPER INTRO"), null);
        }

        void steroidMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("STEROID JACKSON INTRO"), null);
        }

        void hellaMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("HELLA FISTGERALD INTRO"), null);
        }

        /// <summary>
        /// The label here is OGRADY INTRO with no apostrophe, written differently from the menu
        /// text.
        /// </summary>
        void ogradyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("OGRADY INTRO"), null);
        }

        void kidMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("KID JUSTICE INTRO"), null);
        }

        void prestonMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("PRESTON INTRO"), null);
        }

        void decapMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("DECAPITAN INTRO"), null);
        }

        /// <summary>
        /// The order of these handlers in the file has no effect on menu order, which comes only
        /// from the constructor's checks.
        /// </summary>
        void zotMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("ZOT INTRO"), null);
        }

        void stevenMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("STEVEN INTRO"), null);
        }
        void ashMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("ASH INTRO"), null);
        }

        void kodoshinMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneBoardroomIntros("KODOSHIN INTRO"), null);
        }

        void chopchopdefeatedMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The Chop Chop and Milkman cutscenes pass the selecting controller again, like the
            // entries before the boardroom intros.
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneChopChopDefeated(true), e.PlayerIndex);
        }

        /// <summary>
        /// This is reached from the twentyfour entry, which is gated on GameConditions slot 35.
        /// </summary>
        void milkmandiesMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (ScreenState == ScreenState.Active)
                ScreenManager.AddScreen(new CutSceneMilkmanDies(), e.PlayerIndex);
        }

      
    }
}
