/*
 * Builds this level's scene by writing settings, images, objects, boundaries, people and player
 * starts into the shared fightscene and level fields, running once from top to bottom. Later steps
 * depend on earlier ones: people and player start positions are measured from Boundaries[0].y, so
 * the boundaries must be added before them. Two doors are locked or unlocked depending on whether
 * any active player holds a given item. If either door stays locked, a tutorial prompt is queued,
 * but only in the non-boss branch. The entry point chosen last sets where the players appear and
 * overwrites the progress values set earlier.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace TaskForce
{
    partial class Level_Populate
    {

		// ANARCHY MALL ---------------------------------------------------------------------------------------
		public void AnarchyMall()
		{
			// Scene-wide flags are set first, before any content is added.
			fightscene.CarryOverTime = true;
			fightscene.BossCompletesLevel = false;

			level.FreeZoom = 5f;
			fightscene.Background_Name = "none";
			fightscene.ExperienceMultiplier = 1.5f;

			// Most images share this tint. A few shop fronts pass Color.White or Color.SandyBrown
			// instead, so changing backcolor does not recolor them.
			Color backcolor = Color.Tan;

			#region	level setup

			fightscene.CameraOffsetY = 0f;

			// The base layer is the only image with a nonzero second rectangle and a 1x1 third
			// rectangle. Its last value, 9999, is below the 9999.1 used by shop blocks, sidewalks
			// and stripes and the 9999.2 used by signs; keep these three levels apart to preserve
			// the layering.
			BackgroundImage bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare",
				new Vector2(0, 0), new Rectangle(0, 86, 2000, 150),
				new Rectangle(0, 0, 1, 1), 
				backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999f);
			fightscene.BackgroundImages.Add(bg);

			// Shop blocks step 177 in x (0, 177, 354, 531, 708). The step from 708 to 895 is 187,
			// and the blocks after it step 177 again (1072, 1249, 1426).
			bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick",
				new Vector2(0, 0), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 237, 114), 
				backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/anger management",
				new Vector2(177, 0), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 237, 114), 
				backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/batting cage",
				new Vector2(354, 0), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 237, 114), 
				backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick",
				new Vector2(531, 0), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 237, 114), 
				backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/spokeeasy",
				new Vector2(708, 0), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 237, 114), 
				Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/lemon store 2",
				new Vector2(895, 0), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 237, 114), 
				Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick",
				new Vector2(1072, 0), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 237, 114), 
				Color.SandyBrown, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/elks lodge",
				new Vector2(1249, 0), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 237, 114), 
				Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick",
				new Vector2(1426, 0), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 237, 114), 
				Color.SandyBrown, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
			fightscene.BackgroundImages.Add(bg);

			// The signs sit at y 10 over the blocks at x 30, 561 and 1102, on the 9999.2 level.
			bg = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/peters kettle corn",
				new Vector2(30, 10), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 156, 80), 
				backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/guncraft02",
				new Vector2(561, 10), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 156, 79), 
				backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
			fightscene.BackgroundImages.Add(bg);

			bg = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/NerdsAreAwesome",
				new Vector2(1102, 10), new Rectangle(0, 0, 0, 0),
				new Rectangle(0, 0, 156, 80), 
				backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
			fightscene.BackgroundImages.Add(bg);



			// This object uses type 102, not the 106 used beside each door below.
			fightscene.AddObject(new Vector2(796.900f, 85.350f), 102);	// pole

			// Each pole is placed at y 85.349 and its door at y 85.350 at the same x. The two
			// doors differ only in x and in their third argument (118 and 59), and both enter at
			// BeginningOfLevel.
			fightscene.AddObject(new Vector2(265.900f, 85.349f), 106);	// pole
			fightscene.AddDoorToNewLevel(new Vector2(265.900f, 85.350f), 105, 118, (int)EntryPoints.BeginningOfLevel, false);	// shop 1
			fightscene.AddObject(new Vector2(442.900f, 85.349f), 106);	// pole
			fightscene.AddDoorToNewLevel(new Vector2(442.900f, 85.350f), 105, 59, (int)EntryPoints.BeginningOfLevel, false);	// shop 1

			// This door and the next are built with new Object and added to Objects by hand
			// instead of through AddDoorToNewLevel, so that the reference o can be kept for the
			// lock check that follows.
			fightscene.AddObject(new Vector2(1337.900f, 85.349f), 106);	// shop 1
			// showTutorial starts false and becomes true if either of the two item-checked doors
			// stays locked. It is read only in the non-boss branch.
			bool showTutorial = false;
			Object o = new Object(level, fightscene, new Vector2(1337.900f, 85.350f), 105, null, null, 115, (int)EntryPoints.BeginningOfLevel, true);
			fightscene.Objects.Add(o);
			// Each of the four player slots counts only if it is active and holds more than zero
			// of the item; DebugMode unlocks the door regardless. For example, if only slot 1 is
			// active and holds one ticket, the second clause is true and the door unlocks.
			// Indexing slots 0 to 3 directly requires both arrays to hold at least four entries.
			if ((Global.playerisactive[0] && Global.playerglobals[0].Items[(int)LootNames.Green_Dogshow_Ticket] > 0) ||
				(Global.playerisactive[1] && Global.playerglobals[1].Items[(int)LootNames.Green_Dogshow_Ticket] > 0) ||
				(Global.playerisactive[2] && Global.playerglobals[2].Items[(int)LootNames.Green_Dogshow_Ticket] > 0) ||
				(Global.playerisactive[3] && Global.playerglobals[3].Items[(int)LootNames.Green_Dogshow_Ticket] > 0) ||
				Global.DebugMode)
			{
				o.UnlockDoor();
			}
			else
			{
				o.ShowPlayerLockedDoor();
				showTutorial = true;
			}


			// Same pattern as the first door, checked against RedRoof_Key. o is reassigned here,
			// but the first door is already in Objects.
			fightscene.AddObject(new Vector2(1473.900f, 85.349f), 106);	// shop 2
			o = new Object(level, fightscene, new Vector2(1473.900f, 85.350f), 105, null, null, 158, (int)EntryPoints.BeginningOfLevel, true);
			fightscene.Objects.Add(o);
			if ((Global.playerisactive[0] && Global.playerglobals[0].Items[(int)LootNames.RedRoof_Key] > 0) ||
				(Global.playerisactive[1] && Global.playerglobals[1].Items[(int)LootNames.RedRoof_Key] > 0) ||
				(Global.playerisactive[2] && Global.playerglobals[2].Items[(int)LootNames.RedRoof_Key] > 0) ||
				(Global.playerisactive[3] && Global.playerglobals[3].Items[(int)LootNames.RedRoof_Key] > 0) ||
				Global.DebugMode)
			{
				o.UnlockDoor();
			}
			else
			{
				o.ShowPlayerLockedDoor();
				showTutorial = true;
			}

			// side walks
			int ypos = 86;
			// x takes the values 0, 219, ..., 1971, giving 10 passes and 20 tiles: one row at y 86
			// and one at y 186. Each tile's source is 293 wide, more than the 219 step.
			for (float x = 0; x < 2000; x += 219)
			{
				bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray",
					new Vector2(x, ypos), new Rectangle(0, 0, 0, 0),
					new Rectangle(0, 0, 293, 39), 
					backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);

				fightscene.BackgroundImages.Add(bg);

				bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray",
					new Vector2(x, ypos + 100), new Rectangle(0, 0, 0, 0),
					new Rectangle(0, 0, 293, 39), 
					backcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);

				fightscene.BackgroundImages.Add(bg);
			}


			// moving line
			ypos = 146;
			// x takes the values 0, 175, ..., 1925, giving 12 stripe images at y 146. They are
			// drawn in Color.White, untinted.
			for (float x = 0; x < 2000; x += 175)
			{
				bg = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/stripe1",
					new Vector2(x, ypos), new Rectangle(0, 0, 0, 0),
					new Rectangle(0, 0, 234, 6), 
					Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);

				fightscene.BackgroundImages.Add(bg);
			}




			// An unseeded Random gives a different offset for one prop on each load.
			Random rand = new Random();
			float xpos = 275;


			// xpos takes the values 275 and 675; at 1075 the loop stops, so it runs two passes.
			// The inner loop runs once per pass, because yp goes from 100 to 200. Each pass adds
			// six objects, 12 in all.
			while (xpos < 800)
			{
				for (float yp = 100; yp < 200; yp += 100)
				{
					// rnd is 1 to 20, so with xpos 275 the type 8 object's x falls between 156 and
					// 175.
					int rnd = rand.Next(20)+1;
					fightscene.AddObject(new Vector2(xpos-100, 123), 7);
					fightscene.AddObject(new Vector2(xpos - 120 + rnd, 125), 8);
					fightscene.AddObject(new Vector2(xpos - 70, 127), 5);

					fightscene.AddObject(new Vector2(xpos + 95, 125), 4);
					fightscene.AddObject(new Vector2(xpos + 118, 121), 7);
					fightscene.AddObject(new Vector2(xpos + 139, 128), 8);
				}

				xpos += 400;
			}

			// Fixed props of types 20, 21 and 0 are placed near the start of the street.
			fightscene.AddObject(new Vector2(120, 95), 20);
			fightscene.AddObject(new Vector2(180, 95), 21);


			fightscene.AddObject(new Vector2(325, 95), 0);



			// All four boundary values are multiplied by Backgroundzoom and truncated to int. b1
			// and b2 are 1-high lines at y 110 and y 240. The two walls at x 0 and x 2000 are 130
			// high, which equals 240 minus 110. Later positions read Boundaries[0].y, which is b1
			// when the list starts empty, so b1 must stay first.
			Boundary b1 = new Boundary(0, (int)(110 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1);
			fightscene.Boundaries.Add(b1);
			Boundary b2 = new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(2000 * fightscene.Backgroundzoom), 1);
			fightscene.Boundaries.Add(b2);
			Boundary b3 = new Boundary(0, (int)(110 * fightscene.Backgroundzoom), 1, (int)(130 * fightscene.Backgroundzoom));
			fightscene.Boundaries.Add(b3);
			Boundary b4 = new Boundary((int)(2000 * fightscene.Backgroundzoom), (int)(110 * fightscene.Backgroundzoom), 1, (int)(130 * fightscene.Backgroundzoom));
			fightscene.Boundaries.Add(b4);

			#endregion


			#region People setup

			// isBossFight is a local set to false, so the else branch is the one that builds the
			// people.
			bool isBossFight = false;

			if (isBossFight)
			{
				// People in this branch start in waitforrange, placed in small groups. Their fifth
				// argument rises with x: 399, 649, 699, 999 and 1199.
				Person p = new Person(level, fightscene, new Vector2(400, fightscene.Boundaries[0].y + 25), 41, 399, false, PersonState.waitforrange);
				Person p2 = new Person(level, fightscene, new Vector2(450, fightscene.Boundaries[0].y + 30), 41, 399, false, PersonState.waitforrange);
				Person p3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 55), 41, 399, false, PersonState.waitforrange);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p2 = new Person(level, fightscene, new Vector2(680, fightscene.Boundaries[0].y + 30), 41, 649, false, PersonState.waitforrange);
				p3 = new Person(level, fightscene, new Vector2(600, fightscene.Boundaries[0].y + 45), 41, 699, false, PersonState.waitforrange);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(670, fightscene.Boundaries[0].y + 45), 41, 699, false, PersonState.waitforrange);
				p2 = new Person(level, fightscene, new Vector2(680, fightscene.Boundaries[0].y + 10), 41, 649, false, PersonState.waitforrange);
				p3 = new Person(level, fightscene, new Vector2(625, fightscene.Boundaries[0].y + 45), 41, 699, false, PersonState.waitforrange);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(800, fightscene.Boundaries[0].y + 25), 41, 999, false, PersonState.waitforrange);
				p2 = new Person(level, fightscene, new Vector2(850, fightscene.Boundaries[0].y + 30), 41, 999, false, PersonState.waitforrange);
				p3 = new Person(level, fightscene, new Vector2(885, fightscene.Boundaries[0].y + 45), 41, 999, false, PersonState.waitforrange);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y + 25), 41, 1199, false, PersonState.waitforrange);
				p2 = new Person(level, fightscene, new Vector2(1045, fightscene.Boundaries[0].y + 35), 41, 1199, false, PersonState.waitforrange);
				p3 = new Person(level, fightscene, new Vector2(1055, fightscene.Boundaries[0].y + 45), 41, 1199, false, PersonState.waitforrange);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(1150, fightscene.Boundaries[0].y + 25), 41, 1199, false, PersonState.waitforrange);
				p2 = new Person(level, fightscene, new Vector2(1145, fightscene.Boundaries[0].y + 35), 41, 1199, false, PersonState.waitforrange);
				p3 = new Person(level, fightscene, new Vector2(1155, fightscene.Boundaries[0].y + 45), 41, 1199, false, PersonState.waitforrange);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 25), 41, 1199, false, PersonState.waitforrange);
				p2 = new Person(level, fightscene, new Vector2(1245, fightscene.Boundaries[0].y + 35), 41, 1199, false, PersonState.waitforrange);
				p3 = new Person(level, fightscene, new Vector2(1255, fightscene.Boundaries[0].y + 45), 41, 1199, false, PersonState.waitforrange);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(8250, fightscene.Boundaries[0].y + 25), 41, 1199, false, PersonState.waitforrange);
				fightscene.Persons.Add(p);

				// The boss uses type 42 at a fixed y of 115 rather than an offset from
				// Boundaries[0].y. Its Name is copied into BossName.
				Person boss = new Person(level, fightscene, new Vector2(1195, 115), 42, 1000, false, PersonState.waitforrange);
				fightscene.Persons.Add(boss);

				fightscene.BossName = boss.Name;

				// cutscene

				CutSceneEvent cutevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1075, 115), false);
				fightscene.CutSceneEvents.Add(cutevent);
				cutevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 1001, boss);
				fightscene.CutSceneEvents.Add(cutevent);
				cutevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);	// boss
				fightscene.CutSceneEvents.Add(cutevent);
				cutevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p, PersonState.attack, 10);
				fightscene.CutSceneEvents.Add(cutevent);
				cutevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p2, PersonState.attack, 10);
				fightscene.CutSceneEvents.Add(cutevent);
				cutevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p3, PersonState.attack, 10);
				fightscene.CutSceneEvents.Add(cutevent);
				cutevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
				fightscene.CutSceneEvents.Add(cutevent);

				cutevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
				fightscene.CutSceneEvents.Add(cutevent);


				// For the four entry points handled by the switch below, these values are
				// overwritten.
				fightscene.ProgressList = new int[] { 1500, 1500, 3000, 3000 };
				fightscene.CutSceneTriggerList = new int[] { 9999 };
			}
			else
			{
				// The queue holds 21 people in seven groups of three, all in waitinline. They run
				// from x 970 down to 520, each y 7 to 14 below Boundaries[0].y.
				Person p = new Person(level, fightscene, new Vector2(970, fightscene.Boundaries[0].y + 7), 41, 399, false, PersonState.waitinline);
				Person p2 = new Person(level, fightscene, new Vector2(947, fightscene.Boundaries[0].y + 9), 41, 399, false, PersonState.waitinline);
				Person p3 = new Person(level, fightscene, new Vector2(923, fightscene.Boundaries[0].y + 11), 41, 399, false, PersonState.waitinline);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p2 = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 9), 41, 399, false, PersonState.waitinline);
				p3 = new Person(level, fightscene, new Vector2(878, fightscene.Boundaries[0].y + 10), 41, 399, false, PersonState.waitinline);
				Person p4 = new Person(level, fightscene, new Vector2(853, fightscene.Boundaries[0].y + 8), 41, 399, false, PersonState.waitinline);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);
				fightscene.Persons.Add(p4);

				p = new Person(level, fightscene, new Vector2(822, fightscene.Boundaries[0].y + 12), 41, 399, false, PersonState.waitinline);
				p2 = new Person(level, fightscene, new Vector2(796, fightscene.Boundaries[0].y + 8), 41, 399, false, PersonState.waitinline);
				p3 = new Person(level, fightscene, new Vector2(772, fightscene.Boundaries[0].y + 9), 41, 399, false, PersonState.waitinline);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(757, fightscene.Boundaries[0].y + 12), 41, 399, false, PersonState.waitinline);
				p2 = new Person(level, fightscene, new Vector2(733, fightscene.Boundaries[0].y + 8), 41, 399, false, PersonState.waitinline);
				p3 = new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 14), 41, 399, false, PersonState.waitinline);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(710, fightscene.Boundaries[0].y + 7), 41, 399, false, PersonState.waitinline);
				p2 = new Person(level, fightscene, new Vector2(685, fightscene.Boundaries[0].y + 9), 41, 399, false, PersonState.waitinline);
				p3 = new Person(level, fightscene, new Vector2(665, fightscene.Boundaries[0].y + 11), 41, 399, false, PersonState.waitinline);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(640, fightscene.Boundaries[0].y + 9), 41, 399, false, PersonState.waitinline);
				p2 = new Person(level, fightscene, new Vector2(619, fightscene.Boundaries[0].y + 10), 41, 399, false, PersonState.waitinline);
				p3 = new Person(level, fightscene, new Vector2(597, fightscene.Boundaries[0].y + 8), 41, 399, false, PersonState.waitinline);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);

				p = new Person(level, fightscene, new Vector2(575, fightscene.Boundaries[0].y + 12), 41, 399, false, PersonState.waitinline);
				p2 = new Person(level, fightscene, new Vector2(550, fightscene.Boundaries[0].y + 8), 41, 399, false, PersonState.waitinline);
				p3 = new Person(level, fightscene, new Vector2(520, fightscene.Boundaries[0].y + 9), 41, 399, false, PersonState.waitinline);
				fightscene.Persons.Add(p);
				fightscene.Persons.Add(p2);
				fightscene.Persons.Add(p3);


				// instantiate person manager for this scene
				fightscene.personManager = new PersonManager(level, fightscene);
				// personManager is created only in this branch; the boss branch leaves it as it
				// was.
				fightscene.personManager.returnTimerActive = true;


				// The first value is 1250 here, against 1500 in the boss branch. For a listed
				// entry point the switch below replaces these values.
				fightscene.ProgressList = new int[] { 1250, 1500, 3000, 3000 };
				fightscene.CutSceneTriggerList = new int[] { 9999 };


				// The tutorial arrays are parallel, so each must keep the same length, two entries
				// here. Entry 0 is shown at x 150, 20 below the HUD bottom, for 5 seconds, with a
				// trigger x of 1300 just before the locked doors at 1337.9 and 1473.9. Entry 1's
				// trigger x of 9999 lies past the 2000-wide street.
				if (showTutorial)
				{
					int ypos2 = BottomOfHUDYPos();
					fightscene.TutorialTriggerList = new int[] { 17, 0 };
					fightscene.TutorialIsLocked = new bool[] { false, false };
					fightscene.TutorialXPosList = new int[] { 150, 0 };
					fightscene.TutorialYPosList = new int[] { ypos2 + 20, 0 };
					fightscene.TutorialTriggerXPosList = new int[] { 1300, 9999 };
					fightscene.TutorialDisplayTimeList = new float[] { 5f, 5f };
				}

			}

			#endregion



			// entrypoint
			switch (fightscene.EntryPoint)
			{
				case ((int)EntryPoints.BeginningOfLevel):
					// Players 1 and 3 start 20 below the top line and players 2 and 4 start 35
					// below, at x 50, 60, 90 and 100.
					fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 20);
					fightscene.Player2Start = new Vector2(60, fightscene.Boundaries[0].y + 35);
					fightscene.Player3Start = new Vector2(90, fightscene.Boundaries[0].y + 20);
					fightscene.Player4Start = new Vector2(100, fightscene.Boundaries[0].y + 35);

					fightscene.ProgressList = new int[] { 1250, 1500, 3000, 3000 };
					fightscene.CutSceneTriggerList = new int[] { 9999 };
					break;
				// The ElevatorShaft starts sit 10 and 25 below the top line, at x 240 to 290.
				case ((int)EntryPoints.ElevatorShaft):
					fightscene.Player1Start = new Vector2(240, fightscene.Boundaries[0].y + 10);
					fightscene.Player2Start = new Vector2(250, fightscene.Boundaries[0].y + 25);
					fightscene.Player3Start = new Vector2(280, fightscene.Boundaries[0].y + 10);
					fightscene.Player4Start = new Vector2(290, fightscene.Boundaries[0].y + 25);
					fightscene.CarryOverLife = true;

					fightscene.ProgressList = new int[] { 1250, 1500, 3000, 3000 };
					fightscene.CutSceneTriggerList = new int[] { 9999 };
					break;
				// These starts span x 404 to 454, around the door at x 442.9.
				case ((int)EntryPoints.AnarchyMallEntry):
					fightscene.Player1Start = new Vector2(404, fightscene.Boundaries[0].y + 10);
					fightscene.Player2Start = new Vector2(414, fightscene.Boundaries[0].y + 25);
					fightscene.Player3Start = new Vector2(444, fightscene.Boundaries[0].y + 10);
					fightscene.Player4Start = new Vector2(454, fightscene.Boundaries[0].y + 25);
					fightscene.CarryOverLife = true;

					fightscene.ProgressList = new int[] { 1250, 1500, 3000, 3000 };
					fightscene.CutSceneTriggerList = new int[] { 9999 };
					break;
				// These starts span x 1299 to 1349, around the door at x 1337.9. This is the only
				// case whose ProgressList begins with 1500 rather than 1250.
				case ((int)EntryPoints.AnarchyMallA):
					fightscene.Player1Start = new Vector2(1299, fightscene.Boundaries[0].y + 10);
					fightscene.Player2Start = new Vector2(1309, fightscene.Boundaries[0].y + 25);
					fightscene.Player3Start = new Vector2(1339, fightscene.Boundaries[0].y + 10);
					fightscene.Player4Start = new Vector2(1349, fightscene.Boundaries[0].y + 25);
					fightscene.CarryOverLife = true;

					fightscene.ProgressList = new int[] { 1500, 1500, 3000, 3000 };
					fightscene.CutSceneTriggerList = new int[] { 9999 };
					break;
			}	



		}


    }
}
