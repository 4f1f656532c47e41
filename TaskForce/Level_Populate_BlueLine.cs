using System;
#if NETFX_CORE
#else
using System.IO.IsolatedStorage;
#endif
using System.Xml.Serialization;
#if !NETFX_CORE
#endif
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using TaskForce;

namespace TaskForce
{
	partial class Level_Populate
	{

		public void BlueLineSubwayBombs()
		{
			fightscene.backgroundsoundindex1 = 9;
			fightscene.ExperienceMultiplier = 2f;

			fightscene.Background_Name = "none";
			level.FreeZoom = 5f;
			fightscene.CameraOffsetY = 50f;

			fightscene.Background_Name = "none";

			fightscene.Timer1Restart = 1.0f;
			fightscene.Timer1Time = 1.0f;

			Color lightblue = Color.LightBlue;
			Color blue = Color.Blue;

			float scale = 0.01666667f;
			Layer layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.White, 0, 40, false, 2.8f / scale);
			fightscene.Layers.Add(layer);
			layer = new Layer(content, "Graphics/Backgrounds/Subway/subway wall", 0.2f, 0.95f, Color.White, 1125, 40, false, 2.8f / scale);
			fightscene.Layers.Add(layer);

			BackgroundImage background;

			//subway
			for (float pos = 0; pos < 2000; pos += 268)
			{
				background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway car 1", new Vector2(pos, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 358, 210), lightblue, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
				fightscene.BackgroundImages.Add(background);

				background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 77, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
				fightscene.BackgroundImages.Add(background);
				background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat black and white", new Vector2(pos, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 77, 40), blue, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.21f);
				fightscene.BackgroundImages.Add(background);


				background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 55, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 77, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.3f);
				fightscene.BackgroundImages.Add(background);
				background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat black and white", new Vector2(pos + 55, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 77, 40), blue, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.31f);
				fightscene.BackgroundImages.Add(background);

				background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 110, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.4f);
				fightscene.BackgroundImages.Add(background);
				background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat black and white", new Vector2(pos + 110, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), blue, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.41f);
				fightscene.BackgroundImages.Add(background);

				background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat2", new Vector2(pos + 165, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.5f);
				fightscene.BackgroundImages.Add(background);
				background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Subway/subway seat black and white", new Vector2(pos + 165, 79), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 80, 40), blue, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.51f);
				fightscene.BackgroundImages.Add(background);
			}

			background = new BackgroundImage(fightscene, "Graphics/Signs/sign_timing3", new Vector2(242, 15), new Rectangle(0, 0, 0, 0), new Rectangle(0, 4, 118, 17), Color.Orange, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.6f);
			fightscene.BackgroundImages.Add(background);
			background = new BackgroundImage(fightscene, "pixelsheet", new Vector2(242, 17), new Rectangle(241, 14, 92, 16), new Rectangle(0, 0, 1, 6), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.59f);
			fightscene.BackgroundImages.Add(background);

			background = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/dracongen", new Vector2(448, 15), new Rectangle(0, 0, 0, 0), new Rectangle(0, 54, 118, 17), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.6f);
			fightscene.BackgroundImages.Add(background);
			background = new BackgroundImage(fightscene, "pixelsheet", new Vector2(448, 17), new Rectangle(446, 14, 93, 16), new Rectangle(0, 0, 1, 6), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.59f);
			fightscene.BackgroundImages.Add(background);

			background = new BackgroundImage(fightscene, "Graphics/Signs/sign_timing3", new Vector2(717, 15), new Rectangle(0, 0, 0, 0), new Rectangle(0, 4, 118, 17), Color.LightBlue, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.6f);
			fightscene.BackgroundImages.Add(background);
			background = new BackgroundImage(fightscene, "pixelsheet", new Vector2(717, 17), new Rectangle(715, 14, 93, 16), new Rectangle(0, 0, 1, 6), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.59f);
			fightscene.BackgroundImages.Add(background);

			background = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/small megacynics", new Vector2(1045, 15), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 118, 17), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.6f);
			fightscene.BackgroundImages.Add(background);
			background = new BackgroundImage(fightscene, "pixelsheet", new Vector2(1045, 17), new Rectangle(1043, 14, 93, 16), new Rectangle(0, 0, 1, 6), Color.Pink, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.59f);
			fightscene.BackgroundImages.Add(background);

			background = new BackgroundImage(fightscene, "Graphics/Signs/sign_timing3", new Vector2(1251, 15), new Rectangle(0, 0, 0, 0), new Rectangle(0, 4, 118, 17), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.6f);
			fightscene.BackgroundImages.Add(background);
			background = new BackgroundImage(fightscene, "pixelsheet", new Vector2(1251, 17), new Rectangle(1249, 14, 93, 16), new Rectangle(0, 0, 1, 6), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.59f);
			fightscene.BackgroundImages.Add(background);

			for (float pos = 0; pos < 2200; pos += 75)
			{
				Object newobject = new Object(level, fightscene, new Vector2(pos, 160), 48, null, null, 0, 0, false);
				newobject.Color = blue;
				fightscene.Objects.Add(newobject);

			}
			//Boundaries
			Boundary boundary = new Boundary(0, (int)(137 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1);
			fightscene.Boundaries.Add(boundary);
			boundary = new Boundary(0, (int)(200 * fightscene.Backgroundzoom), (int)(2200 * fightscene.Backgroundzoom), 1);
			fightscene.Boundaries.Add(boundary);
			boundary = new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
			fightscene.Boundaries.Add(boundary);

			boundary = new Boundary((int)(2200 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
			fightscene.Boundaries.Add(boundary);


			for (float pos = 10; pos < 1200; pos += 25)
			{
				fightscene.AddObject(new Vector2(pos, 55 - 18), 185);
				fightscene.AddObject(new Vector2(pos + (25), 55 - 18), 185);
				pos = pos + 25;
			}

			fightscene.AddObject(new Vector2(246, 125 - 15), 284);
			fightscene.AddObject(new Vector2(511, 125 - 15), 284);
			fightscene.AddObject(new Vector2(778, 125 - 15), 284);
			fightscene.AddObject(new Vector2(1048, 125 - 15), 284);
			fightscene.AddObject(new Vector2(1318, 125 - 15), 284);

			Person person = new Person(level, fightscene, new Vector2(500, fightscene.Boundaries[0].y + 15), 1, 399, false, PersonState.waitforrange);
			Person person2 = new Person(level, fightscene, new Vector2(575, fightscene.Boundaries[0].y + 30), 4, 399, false, PersonState.waitforrange);
			Person person3 = new Person(level, fightscene, new Vector2(550, fightscene.Boundaries[0].y + 30), 3, 399, false, PersonState.waitforrange);
			fightscene.Persons.Add(person);
			fightscene.Persons.Add(person2);
			fightscene.Persons.Add(person3);


			person = new Person(level, fightscene, new Vector2(740, fightscene.Boundaries[0].y + 15), 1, 399, false, PersonState.waitforrange);
			person2 = new Person(level, fightscene, new Vector2(775, fightscene.Boundaries[0].y + 30), 3, 399, false, PersonState.waitforrange);
			person3 = new Person(level, fightscene, new Vector2(720, fightscene.Boundaries[0].y + 25), 3, 399, false, PersonState.waitforrange);
			fightscene.Persons.Add(person);
			fightscene.Persons.Add(person2);
			fightscene.Persons.Add(person3);

			person = new Person(level, fightscene, new Vector2(1000, fightscene.Boundaries[0].y + 15), 1, 699, false, PersonState.waitforrange);
			person2 = new Person(level, fightscene, new Vector2(1050, fightscene.Boundaries[0].y + 30), 4, 699, false, PersonState.waitforrange);
			person3 = new Person(level, fightscene, new Vector2(1070, fightscene.Boundaries[0].y + 25), 5, 699, false, PersonState.waitforrange);
			fightscene.Persons.Add(person);
			fightscene.Persons.Add(person2);
			fightscene.Persons.Add(person3);

			Person bboss = new Person(level, fightscene, new Vector2(325, fightscene.Boundaries[0].y + 15), 72, 10, true, PersonState.waitforrange);
			fightscene.Persons.Add(bboss);
			fightscene.BossName = bboss.Name;

			fightscene.Player1Start = new Vector2(140, fightscene.Boundaries[0].y + 10);
			fightscene.Player2Start = new Vector2(110, fightscene.Boundaries[0].y + 25);
			fightscene.Player3Start = new Vector2(80, fightscene.Boundaries[0].y + 10);
			fightscene.Player4Start = new Vector2(50, fightscene.Boundaries[0].y + 15);
			#region cut scenes
			fightscene.ProgressList = new int[] { 1500, 3000 };
			fightscene.CutSceneTriggerList = new int[] { 0, 9999 };

			CutSceneEvent cutEvent;

			cutEvent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(215, (float)fightscene.Boundaries[0].y + 10), false);
			fightscene.CutSceneEvents.Add(cutEvent);

			cutEvent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 655, bboss);
			fightscene.CutSceneEvents.Add(cutEvent);
			cutEvent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, bboss, PersonState.attack, 10);
			fightscene.CutSceneEvents.Add(cutEvent);
			cutEvent = new CutSceneEvent(fightscene, CutSceneEventType.startcountdown, new Vector2(60, 60), true);
			fightscene.CutSceneEvents.Add(cutEvent);

			cutEvent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
			fightscene.CutSceneEvents.Add(cutEvent);

			cutEvent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
			fightscene.CutSceneEvents.Add(cutEvent);
			#endregion
			int hudposy = BottomOfHUDYPos();
			fightscene.TutorialTriggerList = new int[] { 27, 0 };
			fightscene.TutorialIsLocked = new bool[] { false, false };
			fightscene.TutorialXPosList = new int[] { 150, 0 };
			fightscene.TutorialYPosList = new int[] { hudposy + 20, 0 };
			fightscene.TutorialTriggerXPosList = new int[] { 275, 9999 };
			fightscene.TutorialDisplayTimeList = new float[] { 5, 5 };
		}
	}
}
