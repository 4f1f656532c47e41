/*
 * Builds one street level into the shared fightscene. It stacks background images at three depth
 * values, adds props and a door that opens only if an active player holds a Yellow_Arcade_Ticket,
 * lays sidewalks, road stripes and bushes in loops across a 2000-wide strip, and adds four
 * boundary lines scaled by Backgroundzoom. It then switches on fightscene.EntryPoint to choose
 * enemies, the boss, progress and cutscene lists, and player start points. The boundaries must be
 * added before the switch, because every enemy and start position is measured from
 * Boundaries[0].y. After the switch it sets SaveLine to 358+666+1, which is 1025.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    partial class Level_Populate
    {
public void Hoentown()
{
fightscene.Background_Name = "none";
fightscene.ExperienceMultiplier = 2.5f;
fightscene.BossCompletesLevel = true;
Color backgroundcolor = Color.White;
BackgroundImage background;
// The base layer is the only image here with a non-empty first rectangle. That rectangle spans
// 2000 across, the same width the loops and boundaries below cover, and the image sits at depth
// 9999, just below the 9999.1 used by the facades.
background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/graysquare", new Vector2(0, 0), new Rectangle(0, 86, 2000, 150), new Rectangle(0, 0, 1, 1), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999);
fightscene.BackgroundImages.Add(background);

// The facades step by 177 on x, which is the 237-wide source times the 0.75 factor passed with
// each image (177.75), rounded down, so neighbouring blocks touch without gaps.
background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hoentown/donny majks", new Vector2(0, 0), Rectangle.Empty, new Rectangle(0, 0, 237, 114), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hoentown/Blue_Computer", new Vector2(177, 0), Rectangle.Empty, new Rectangle(0, 0, 237, 114), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(354, 0), Rectangle.Empty, new Rectangle(0, 0, 237, 114), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/bowlerama", new Vector2(531, 0), Rectangle.Empty, new Rectangle(0, 0, 237, 114), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/arcade3", new Vector2(708, 0), Rectangle.Empty, new Rectangle(0, 0, 237, 114), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);

// This tinted SandyBrown run starts at 895 rather than 885 (708 + 177), then continues in 177
// steps to 1426. Each entry reuses the same brick texture as the untinted block at 354.
background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(895, 0), Rectangle.Empty, new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(1072, 0), Rectangle.Empty, new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(1249, 0), Rectangle.Empty, new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Shop Blocks/brick", new Vector2(1426, 0), Rectangle.Empty, new Rectangle(0, 0, 237, 114), Color.SandyBrown, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);

// Signs use depth 9999.2, one step past the facades. Each sign sits a fixed distance into a
// facade: 364 is 354 + 10, and 925, 1102 and 1279 are 30 past the blocks at 895, 1072 and 1249.
background = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/something vaguely reasonable", new Vector2(364, 10), Rectangle.Empty, new Rectangle(0, 0, 206, 70), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/TheGamesBeat", new Vector2(925, 10), Rectangle.Empty, new Rectangle(0, 0, 156, 79), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/Spunk_Cola", new Vector2(1102, 10), Rectangle.Empty, new Rectangle(0, 0, 156, 79), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
fightscene.BackgroundImages.Add(background);

background = new BackgroundImage(fightscene, "Graphics/Signs/Hoen/sub rosa", new Vector2(1279, 10), Rectangle.Empty, new Rectangle(0, 0, 156, 79), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.2f);
fightscene.BackgroundImages.Add(background);


// These three props and the locked door below all sit 88.9 into facades 0, 177, 531 and 708, which
// is about half of 177.75, so each lands near the middle of its block. The block at 354 gets none.
fightscene.AddObject(new Vector2(88.9f, 85.35f), 102);
fightscene.AddObject(new Vector2(265.9f, 85.35f), 102);
fightscene.AddObject(new Vector2(619.9f, 85.35f), 102);
// The door is built directly instead of through AddObject, so this method keeps a reference to it
// and can set its locked state right after adding it.
Object lockeddoor = new Object(level, fightscene, new Vector2(796.9f, 85.35f), 104, null, null, 92, 0, true);
fightscene.Objects.Add(lockeddoor);

// The door unlocks if at least one active slot holds a ticket count above zero. The &&
// short-circuits, so an inactive slot's Items are never read. With no ticket in any active slot,
// the locked state is shown instead.
if (
(Global.playerisactive[0] && Global.playerglobals[0].Items[(int)LootNames.Yellow_Arcade_Ticket] > 0x0) ||
(Global.playerisactive[1] && Global.playerglobals[1].Items[(int)LootNames.Yellow_Arcade_Ticket] > 0x0) ||
(Global.playerisactive[2] && Global.playerglobals[2].Items[(int)LootNames.Yellow_Arcade_Ticket] > 0x0) ||
(Global.playerisactive[3] && Global.playerglobals[3].Items[(int)LootNames.Yellow_Arcade_Ticket] > 0x0)
)
{ lockeddoor.UnlockDoor(); }
else
{ lockeddoor.ShowPlayerLockedDoor(); }


// A step of 219 matches the 293-wide source times 0.75 (219.75). The loop runs for i = 0, 219 …
// 1971, which is 10 passes and 20 strips: one row at y 86 and one at y 186. The last strip starts
// at 1971, so it reaches past 2000.
for (float i = 0.0f; i < 2000.0f; i = i + 219)
{
background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(i, 86), Rectangle.Empty, new Rectangle(0, 0, 293, 39), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);
background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/sidewalkgray", new Vector2(i, 186), Rectangle.Empty, new Rectangle(0, 0, 293, 39), backgroundcolor, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);
}

// stripes for road
for (float i = 0.0f; i < 2000.0f; i = i + 175)
{
// A step of 175 matches 234 times 0.75 (175.5). The loop runs for i = 0 … 1925, which is 12
// stripes along y 146.
background = new BackgroundImage(fightscene, "Graphics/Backgrounds/Stock/stripe1", new Vector2(i, 146), Rectangle.Empty, new Rectangle(0, 0, 234, 6), Color.White, 0, new Vector2(0, 0), 0.75f, SpriteEffects.None, 9999.1f);
fightscene.BackgroundImages.Add(background);
}

// bushes
Random randomizer = new Random();
// The outer loop runs for i = 275 and 675 only, because 1075 fails the < 800 test. The inner loop
// runs once, for j = 100, and j is not used in the body. The result is two clusters of six props,
// placed from 100 left to 139 right of i.
for (float i = 275.0f; i < 800.0f; i = i + 400)
{
for (float j = 100.0f; j < 200.0f; j = j + 100)
{
int randomizernumber2;
// Next(20) returns 0 to 19, so this value is 1 to 20. That moves the type-4 prop between i - 119
// and i - 100. Random is seeded from the clock, so the offset can change each time the level is
// built.
randomizernumber2 = randomizer.Next(20) + 1;
fightscene.AddObject(new Vector2(i - 100.0f, 123.0f), 3);
fightscene.AddObject(new Vector2(i - 120.0f + randomizernumber2, 125.0f), 4);
fightscene.AddObject(new Vector2(i - 70.0f, 127.0f), 5);
fightscene.AddObject(new Vector2(i + 95.0f, 125.0f), 6);
fightscene.AddObject(new Vector2(i + 118.0f, 121.0f), 7);
fightscene.AddObject(new Vector2(i + 139.0f, 128.0f), 8);
}
}

// This is a single prop of type 0 at x 450, between the two bush clusters at 275 and 675.
fightscene.AddObject(new Vector2(
450.0f, 95.0f), 0);




Boundary boundary;
boundary = new Boundary(0, (int)(110.0f * fightscene.Backgroundzoom), (int)(2000.0f * fightscene.Backgroundzoom),1);
fightscene.Boundaries.Add(boundary);
boundary = new Boundary(0, (int)(240.0f * fightscene.Backgroundzoom), (int)(2000.0f * fightscene.Backgroundzoom), 1);
fightscene.Boundaries.Add(boundary);
// The side edges start at 110 and carry 130, and 110 + 130 = 240, so they span exactly from the
// top line to the bottom line at x 0 and x 2000 (both scaled).
boundary = new Boundary(0, (int)(110.0f * fightscene.Backgroundzoom), 1, (int)(130.0f * fightscene.Backgroundzoom));
fightscene.Boundaries.Add(boundary);
boundary = new Boundary((int)(2000.0f * fightscene.Backgroundzoom), (int)(110.0f * fightscene.Backgroundzoom), 1, (int)(130.0f * fightscene.Backgroundzoom));
fightscene.Boundaries.Add(boundary);

Person person;
Person person2;
Person person3;
Person boss;
CutSceneEvent cutsceneevent;
int persontype;
// Every regular enemy in all three branches uses this one type, so changing it here changes them
// all. The boss is passed 107 directly.
persontype = 43;
// Only entry points 0, 1 and -1 are handled. Any other value adds no enemies or boss and leaves
// the player start fields and lists as they already were.
switch (fightscene.EntryPoint)
{
case 0:
// Each Y is measured from the top boundary. For example, with Backgroundzoom 1, Boundaries[0].y is
// 110, so this enemy stands at (300, 135) and person3 at (330, 165).
person = new Person(level, fightscene, new Vector2(300, fightscene.Boundaries[0].y + 25), persontype, 349, false);
person2 = new Person(level, fightscene, new Vector2(340, fightscene.Boundaries[0].y + 30), persontype, 349, false);
person3 = new Person(level, fightscene, new Vector2(330, fightscene.Boundaries[0].y + 55), persontype, 349, false);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

person = new Person(level, fightscene, new Vector2(200, fightscene.Boundaries[0].y + 25), persontype, 349, false);
person2 = new Person(level, fightscene, new Vector2(240, fightscene.Boundaries[0].y + 30), persontype, 349, false);
person3 = new Person(level, fightscene, new Vector2(230, fightscene.Boundaries[0].y + 55), persontype, 349, false);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

person = new Person(level, fightscene, new Vector2(400, fightscene.Boundaries[0].y + 25), persontype, 499, false);
person2 = new Person(level, fightscene, new Vector2(480, fightscene.Boundaries[0].y + 30), persontype, 499, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(400, fightscene.Boundaries[0].y + 45), persontype, 499, false);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

person = new Person(level, fightscene, new Vector2(500, fightscene.Boundaries[0].y + 25), persontype, 499, false);
person2 = new Person(level, fightscene, new Vector2(520, fightscene.Boundaries[0].y + 30), persontype, 499, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(500, fightscene.Boundaries[0].y + 45), persontype, 499, false);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

person = new Person(level, fightscene, new Vector2(570, fightscene.Boundaries[0].y + 45), persontype, 699, false, PersonState.waitforrange);
person2 = new Person(level, fightscene, new Vector2(580, fightscene.Boundaries[0].y + 10), persontype, 649, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(585, fightscene.Boundaries[0].y + 45), persontype, 699, false);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

person = new Person(level, fightscene, new Vector2(670, fightscene.Boundaries[0].y + 45), persontype, 699, false, PersonState.waitforrange);
person2 = new Person(level, fightscene, new Vector2(680, fightscene.Boundaries[0].y + 10), persontype, 649, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(625, fightscene.Boundaries[0].y + 45), persontype, 699, false);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

person = new Person(level, fightscene, new Vector2(900, fightscene.Boundaries[0].y + 25), persontype, 999, false);
person2 = new Person(level, fightscene, new Vector2(950, fightscene.Boundaries[0].y + 30), persontype, 999, false);
person3 = new Person(level, fightscene, new Vector2(985, fightscene.Boundaries[0].y + 45), persontype, 999, false, PersonState.waitforrange);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

// This is the last group assigned to person, person2 and person3. The wakeup events below capture
// whatever these variables hold when the events are built, so moving this group or adding one
// after it changes which enemies the cutscene wakes.
person = new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 25), persontype, 1199, false, PersonState.waitforrange);
person2 = new Person(level, fightscene, new Vector2(1245, fightscene.Boundaries[0].y + 35), persontype, 1199, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(1255, fightscene.Boundaries[0].y + 45), persontype, 1199, false, PersonState.waitforrange);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);


// The boss y of 115 is a fixed value, not measured from Boundaries[0].y, so it does not shift with
// Backgroundzoom as the other spawns do. fightscene.BossName is copied from the boss right after
// it is created.
boss = new Person(level, fightscene, new Vector2(1195, 115), 107 /*boss*/, 1000, true);
fightscene.Persons.Add(boss);
fightscene.BossName = boss.Name;

// This is set after construction, so it replaces any value the Person constructor gives for type
// 107. All three branches set the same 80.
boss.attack_flashkick = 80;
fightscene.ProgressList = new int[] { 354, 531, 708, 1000, 1500,  1500, 3000
};
// Entry point -1 uses the same list but starts it at 0 instead of 1020.
fightscene.CutSceneTriggerList = new int[] {
 1020, 9999
};
// auto movement of the player
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,
new Vector2(1075.0f, 115.0f), false);
fightscene.CutSceneEvents.Add(cutsceneevent);
// The same move, conversation, wakeup and endcutscene sequence is built in all three branches with
// identical arguments, so a change to the cutscene must be repeated in each.
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 532, boss);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
// The three wakeups refer to the enemies currently held in the variables: here, the group near x
// 1250 created last. Only these three and the boss are switched to attack by the cutscene.
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
// Two endcutscene entries with identical arguments are added in every branch.
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105.0f), true);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105.0f), true);
fightscene.CutSceneEvents.Add(cutsceneevent);

// The players start in a diagonal line, one step left and further down per slot, in the order P3,
// P1, P2, P4 from x 60 to 30, well left of the first enemies at x 200.
fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
break;
// In this branch every enemy and the boss start in waitforrange, and all use 399, unlike the
// rising values in entry 0.
case 1:
person = new Person(level, fightscene, new Vector2(400, fightscene.Boundaries[0].y + 25), persontype,399,false, PersonState.waitforrange);
person2 = new Person(level, fightscene, new Vector2(450, fightscene.Boundaries[0].y + 30), persontype, 399, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(350, fightscene.Boundaries[0].y + 55), persontype, 399, false, PersonState.waitforrange);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

// This group reassigns only person2 and person3. person still holds the enemy at 400 until the
// next group replaces it.
person2 = new Person(level, fightscene, new Vector2(680, fightscene.Boundaries[0].y + 30), persontype, 399, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(600, fightscene.Boundaries[0].y + 45), persontype, 399, false, PersonState.waitforrange);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

person = new Person(level, fightscene, new Vector2(670, fightscene.Boundaries[0].y + 45), persontype, 399, false, PersonState.waitforrange);
person2 = new Person(level, fightscene, new Vector2(680, fightscene.Boundaries[0].y + 10), persontype, 399, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(625, fightscene.Boundaries[0].y + 45), persontype, 399, false, PersonState.waitforrange);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

person = new Person(level, fightscene, new Vector2(800, fightscene.Boundaries[0].y + 25), persontype, 399, false, PersonState.waitforrange);
person2 = new Person(level, fightscene, new Vector2(850, fightscene.Boundaries[0].y + 30), persontype, 399, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(885, fightscene.Boundaries[0].y + 45), persontype, 399, false, PersonState.waitforrange);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);

person = new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 25), persontype, 399, false, PersonState.waitforrange);
person2 = new Person(level, fightscene, new Vector2(1245, fightscene.Boundaries[0].y + 35), persontype, 399, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(1255, fightscene.Boundaries[0].y + 45), persontype, 399, false, PersonState.waitforrange);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);


// In this branch the boss also starts in waitforrange and gets 399 where the other branches pass
// 1000.
boss = new Person(level, fightscene, new Vector2(1195, 115), 107 /*boss*/, 399, true, PersonState.waitforrange);
fightscene.Persons.Add(boss);
fightscene.BossName = boss.Name;

boss.attack_flashkick = 80;
// Unlike entries 0 and -1, this branch does not assign CutSceneTriggerList, so it keeps whatever
// array fightscene already holds.
fightscene.ProgressList = new int[] { 1500, 1500, 
1700,
11000, 
11500, 13000};

// auto movement of the player
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,
new Vector2(1075.0f, 115.0f), false);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 532, boss);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105.0f), true);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105.0f), true);
fightscene.CutSceneEvents.Add(cutsceneevent);

// The starts run from 764 to 794, just left of the door prop at 796.9. With
// PlayersStartFacingLeft, the players face back toward x 0.
fightscene.Player3Start = new Vector2(764, fightscene.Boundaries[0].y + 20);
fightscene.Player1Start = new Vector2(774, fightscene.Boundaries[0].y + 30);
fightscene.Player2Start = new Vector2(784, fightscene.Boundaries[0].y + 40);
fightscene.Player4Start = new Vector2(794, fightscene.Boundaries[0].y + 50);
fightscene.PlayersStartFacingLeft = true;
break;
// Only the final enemy group near x 1250 and the boss are spawned here. Its progress list is the
// last three entries of entry 0's list.
case -1:
person = new Person(level, fightscene, new Vector2(1250, fightscene.Boundaries[0].y + 25), persontype, 1199, false, PersonState.waitforrange);
person2 = new Person(level, fightscene, new Vector2(1245, fightscene.Boundaries[0].y + 35), persontype, 1199, false, PersonState.waitforrange);
person3 = new Person(level, fightscene, new Vector2(1255, fightscene.Boundaries[0].y + 45), persontype, 1199, false, PersonState.waitforrange);
fightscene.Persons.Add(person);
fightscene.Persons.Add(person2);
fightscene.Persons.Add(person3);


boss = new Person(level, fightscene, new Vector2(1195, 115), 107 /*boss*/, 1000, true);
fightscene.Persons.Add(boss);
fightscene.BossName = boss.Name;

boss.attack_flashkick = 80;
fightscene.ProgressList = new int[] { 1500, 1500, 
3000
};

// A first trigger value of 0 instead of 1020 matches the start at x 1025, which is already past
// 1020.
fightscene.CutSceneTriggerList = new int[] {
  0, 9999
};
// auto movement of the player
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition,
new Vector2(1075.0f, 115.0f), false);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 532, boss);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, boss, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105.0f), true);
fightscene.CutSceneEvents.Add(cutsceneevent);
cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000f, 105.0f), true);
fightscene.CutSceneEvents.Add(cutsceneevent);

// Slots 2 to 4 are derived from slot 1 to form a 2 by 2 block. With Boundaries[0].y = 110, slot 1
// is at (1025, 130), slot 2 at (1025, 150), slot 3 at (1005, 130) and slot 4 at (1005, 150). The x
// of 1025 equals the SaveLine value of 358 + 666 + 1 set after the switch.
fightscene.Player1Start = new Vector2(1025, fightscene.Boundaries[0].y + 20);
fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20.0f);
fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20.0f, fightscene.Player1Start.Y);
fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20.0f, fightscene.Player1Start.Y + 20.0f);
break;
}

// save zone
fightscene.SaveLine = 358+666+1;

}
    }
}
