/*
 * Builds four small sealed rooms on one shared recipe: set carry-over of time and life, the sealed
 * flag, zoom, experience rate and camera offset; draw a tinted wall; place the doors; add
 * boundaries through AddRoomBoundaries(144); fill Persons; then set ProgressList and call
 * SetRoomStart. The rooms differ in wall tint, door targets, the people and loot placed, and, in
 * LeakerHouse and KodoshinHouse, a cut-scene. Every person's y is an offset from Boundaries[0].y,
 * so AddRoomBoundaries has to run before any Person is created.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // The Herobrine houses (levels 60-62, 98), sealed rooms laid out like the hospital rooms. Peace Parade
        // (Encino Street, 7) has the doors to the chef's house (61; back to its entry point 2) and, opened by the
        // green Leaker key, to the Leaker's house (62; back to its entry point 1). The chef's house goes on to
        // the first house (60) and that one to Kodoshin's (98), each leading back to entry point 1 of the one before.

        #region Chef House
        public void ChefHouse()
        {
            // All four rooms set both carry-over flags and IsSealedRoom, and all use the same zoom
            // of 5 and experience rate of 1.5.
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            // The rectangle is the same 320 by 200 in all four rooms; only the tint (Wheat here)
            // tells them apart.
            AddRoomWall(new Rectangle(960, 200, 320, 200), Color.Wheat);
            // The door at x 30 is the way back and the one at x 229 the way on, both at y 110.
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 7, 2, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 108, 60, 0, true);

            // Must come before the persons, since each of them takes its y from Boundaries[0].y,
            // which has to exist by then.
            AddRoomBoundaries(144);
            //the master chefs in their kitchen
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(130, fightscene.Boundaries[0].y + 20), 64, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 45), 65, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(190, fightscene.Boundaries[0].y + 25), 66, 1f, false, PersonState.waitforrange));
            // The pizza sits at x 220, just left of the x 229 door, and lower than any of the
            // three people at +50.
            fightscene.AddLoot(new Vector2(220, fightscene.Boundaries[0].y + 50), (int)LootNames.Pizza, 0, 1, 999);

            // The same four stops are used in all four rooms: 256 twice, then 2400 and 3000.
            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // Called last in every room, once walls, doors, boundaries, persons and ProgressList
            // are all in place.
            SetRoomStart();
        }
        #endregion

        #region House 1
        public void House1()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            AddRoomWall(new Rectangle(960, 200, 320, 200), Color.LightSkyBlue);
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 61, 1, true);
            fightscene.AddDoorToNewLevel(new Vector2(229, 110), 108, 98, 0, true);

            AddRoomBoundaries(144);
            // The same 130/160/190 spread and +20/+45/+25 offsets as the chef's house, with other
            // Person types.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(130, fightscene.Boundaries[0].y + 20), 109, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 45), 111, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(190, fightscene.Boundaries[0].y + 25), 112, 1f, false, PersonState.waitforrange));
            fightscene.AddLoot(new Vector2(220, fightscene.Boundaries[0].y + 50), (int)LootNames.Coffee, 0, 1, 999);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            SetRoomStart();
        }
        #endregion

        #region Leaker House
        // The Leaker's house: beating him beats the level.
        public void LeakerHouse()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            AddRoomWall(new Rectangle(960, 200, 320, 200), Color.PaleGreen);
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 7, 1, true);

            AddRoomBoundaries(144);
            // Two of type 80 stand at the same x, 30 apart in y (+20 and +50), between the
            // cut-scene spot at x 95 and the boss at x 200.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 20), 80, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(150, fightscene.Boundaries[0].y + 50), 80, 1f, false, PersonState.waitforrange));
            // The only Person in this room built with true in that slot; its Name is copied into
            // BossName next.
            Person boss = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 35), 108, 1f, true, PersonState.waitforrange);
            fightscene.Persons.Add(boss);
            fightscene.BossName = boss.Name;
            // Takes the boss object itself, so the boss has to be created before this call; the
            // scene is placed at x 95, well left of the boss.
            AddBossCutScene(new Vector2(95, fightscene.Boundaries[0].y + 30), 409, boss);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // Three entries here: 0 first, then 9999 twice.
            fightscene.CutSceneTriggerList = new int[] { 0, 9999, 9999 };
            SetRoomStart();
            // Runs after SetRoomStart. Only three methods in this document copy fightscene.Type
            // into Global.ContinueFightIndex: this one, Slaughterhouse2 and
            // SlaughterhouseRobotRoom.
            Global.ContinueFightIndex = fightscene.Type;
        }
        #endregion

        #region Kodoshin House
        // Chairman Kodoshin waits at the back, behind his guards; when the players reach him he joins them.
        public void KodoshinHouse()
        {
            fightscene.CarryOverTime = true;
            fightscene.CarryOverLife = true;
            fightscene.IsSealedRoom = true;
            level.FreeZoom = 5.0f;
            fightscene.ExperienceMultiplier = 1.5f;
            fightscene.Background_Name = "none";
            fightscene.Backgroundzoom = 1f;
            fightscene.CameraOffsetY = -50.0f;
            AddRoomWall(new Rectangle(960, 200, 320, 200), Color.Plum);
            fightscene.AddDoorToNewLevel(new Vector2(30, 110), 107, 60, 1, true);

            AddRoomBoundaries(144);
            // Two of type 24 and one of type 27 stand between the door and the waiting character
            // at x 225.
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(130, fightscene.Boundaries[0].y + 20), 24, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(140, fightscene.Boundaries[0].y + 50), 24, 1f, false, PersonState.waitforrange));
            fightscene.Persons.Add(new Person(level, fightscene, new Vector2(160, fightscene.Boundaries[0].y + 35), 27, 1f, false, PersonState.waitforrange));
            // Returns the AICharacter that the next call is given, so it must run first.
            AICharacter kodoshin = AddWaitingCharacter(new Vector2(225, fightscene.Boundaries[0].y + 30), TaskForceMember.kodoshin);
            // Placed at x 195, 30 in front of the waiting character.
            AddCharacterJoinsCutScene(new Vector2(195, fightscene.Boundaries[0].y + 30), 410, kodoshin);

            fightscene.ProgressList = new int[] { 256, 256, 2400, 3000 };
            // The first trigger, 175, lies short of the cut-scene's x of 195; the second is 9999.
            fightscene.CutSceneTriggerList = new int[] { 175, 9999 };
            SetRoomStart();
        }
        #endregion
    }
}
