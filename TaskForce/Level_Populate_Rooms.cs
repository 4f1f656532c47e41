using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    partial class Level_Populate
    {
        // What the small sealed rooms share, as CultRoom4, CultWifeRoom1, CryptBossRoom1 and
        // CryptEmptyHostageRoom build them: a 256 wide room with a door in each side wall, at (30, 110) and
        // (229, 110); entry point 0 puts the players at the left door, 1 at the right door facing left.

        #region Sealed Rooms
        /// <summary>
        /// The back wall, the front wall at "front", the slopes in front of the two side doors and the side walls.
        /// </summary>
        void AddRoomBoundaries(int front)
        {
            // Keep this back wall as the first boundary. SetRoomStart and AddRoomEnemies place
            // everyone from Boundaries[0].y, so AddRoomBoundaries must also run before either of
            // them.
            fightscene.Boundaries.Add(new Boundary(0, (int)(70 * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(front * fightscene.Backgroundzoom), (int)(2500 * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.uptop, true));
            fightscene.Boundaries.Add(new Boundary((int)(204 * fightscene.Backgroundzoom), (int)(65 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), (int)(60 * fightscene.Backgroundzoom), BoundarySlopeType.downtop, true));
            // The side walls span y 0 to 300 (scaled), so they close the room for any front below
            // 300.
            fightscene.Boundaries.Add(new Boundary((int)(256 * fightscene.Backgroundzoom), 0, (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
            fightscene.Boundaries.Add(new Boundary(0, 0, (int)(1 * fightscene.Backgroundzoom), (int)(300 * fightscene.Backgroundzoom), BoundarySlopeType.none, true));
        }

        /// <summary>
        /// The back wall of a room: two panels of the interiors sheet at "source", tinted.
        /// </summary>
        void AddRoomWall(Rectangle source, Color tint)
        {
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), source, tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998f));
            // Rectangle is a struct, so this shifts only the local copy and the caller's rectangle
            // is unchanged. The second panel comes from 200 further right on the sheet and is
            // drawn at x 104.
            source.X += 200;
            // The depths 9998 and 9998.1 give the two panels a fixed order where they meet.
            fightscene.BackgroundImages.Add(new BackgroundImage(fightscene, "interiors1", new Vector2(104, 0), new Rectangle(0, 0, 0, 0), source, tint, 0f, new Vector2(0, 0), .75f, SpriteEffects.None, 9998.1f));
        }

        /// <summary>
        /// The players start at the left door (entry point 0) or at the right door facing left (1).
        /// </summary>
        void SetRoomStart()
        {
            // Only entry point 1 picks the right door. Every other value falls through to the left
            // door.
            if (fightscene.EntryPoint == 1)
            {
                fightscene.Player3Start = new Vector2(200, fightscene.Boundaries[0].y + 20);
                fightscene.Player1Start = new Vector2(210, fightscene.Boundaries[0].y + 30);
                fightscene.Player2Start = new Vector2(220, fightscene.Boundaries[0].y + 40);
                fightscene.Player4Start = new Vector2(230, fightscene.Boundaries[0].y + 50);
                // Only this branch sets the facing. The left door branch leaves
                // PlayersStartFacingLeft as it already was.
                fightscene.PlayersStartFacingLeft = true;
            }
            else
            {
                // Player 3 stands nearest the door, and each next player stands 10 further in and
                // 10 lower: x 60, 50, 40, 30 at y +20, +30, +40, +50.
                fightscene.Player3Start = new Vector2(60, fightscene.Boundaries[0].y + 20);
                fightscene.Player1Start = new Vector2(50, fightscene.Boundaries[0].y + 30);
                fightscene.Player2Start = new Vector2(40, fightscene.Boundaries[0].y + 40);
                fightscene.Player4Start = new Vector2(30, fightscene.Boundaries[0].y + 50);
            }
        }

        /// <summary>
        /// Three rows of enemies of one type at each x from "fromx" to "tox", waiting for the players.
        /// </summary>
        void AddRoomEnemies(int persontype, int fromx, int tox, int stepx)
        {
            // tox is included. For example, fromx 100, tox 160 and stepx 30 give x 100, 130 and
            // 160, so nine enemies. fromx above tox adds none, and stepx must be above zero or the
            // loop never ends.
            for (int x = fromx; x <= tox; x += stepx)
            {
                // All three rows start in waitforrange, the state AddBossCutScene looks for.
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x, fightscene.Boundaries[0].y + 25), persontype, 1f, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x, fightscene.Boundaries[0].y + 30), persontype, 1f, false, PersonState.waitforrange));
                fightscene.Persons.Add(new Person(level, fightscene, new Vector2(x, fightscene.Boundaries[0].y + 45), persontype, 1f, false, PersonState.waitforrange));
            }
        }

        /// <summary>
        /// True when an active player carries an item of this loot type (a key or a ticket).
        /// </summary>
        bool PlayersHaveItem(int loottype)
        {
            // All four slots are checked. An inactive player's items are ignored, and one carrier
            // is enough.
            for (int i = 0; i < 4; i++)
            {
                if (Global.playerisactive[i] && Global.playerglobals[i].Items[loottype] > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A wider interior, as the stone corridor and the hospital wings: back wall at 95 (its doors at y 71),
        /// front wall at 195, side walls at 0 and "width".
        /// </summary>
        void AddHallBoundaries(int width)
        {
            fightscene.Boundaries.Add(new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(width * fightscene.Backgroundzoom), 1));
            fightscene.Boundaries.Add(new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(width * fightscene.Backgroundzoom), 1));
            // These side walls are 1 wide without zoom scaling, running from y 40 for 265, down
            // past the front wall at 195.
            fightscene.Boundaries.Add(new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
            fightscene.Boundaries.Add(new Boundary((int)(width * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom)));
        }

        /// <summary>
        /// The four players side by side from "x", in front of a door or at the start.
        /// </summary>
        void SetPlayersStart(float x, bool facingleft)
        {
            // Players 1 and 3 form the back row at +20, and players 2 and 4 the front row at +35.
            // For x 100 they stand at 100, 110, 130 and 140.
            fightscene.Player1Start = new Vector2(x, fightscene.Boundaries[0].y + 20);
            fightscene.Player2Start = new Vector2(x + 10, fightscene.Boundaries[0].y + 35);
            fightscene.Player3Start = new Vector2(x + 30, fightscene.Boundaries[0].y + 20);
            fightscene.Player4Start = new Vector2(x + 40, fightscene.Boundaries[0].y + 35);
            // Unlike SetRoomStart, this always sets the facing.
            fightscene.PlayersStartFacingLeft = facingleft;
        }

        /// <summary>
        /// A fighter of the task force waits at the back of the room, on the players' side.
        /// </summary>
        AICharacter AddWaitingCharacter(Vector2 position, TaskForceMember member)
        {
            AICharacter character = new AICharacter(level, fightscene, position, member, LogicalGamerIndex.One, true, 1);
            fightscene.AICharacters.Add(character);
            character.TurnManually = true;
            character.FaceLeft();
            return character;
        }

        /// <summary>
        /// When the players reach the waiting fighter he talks and joins the task force (characterunlocked:
        /// PlayerGlobals.UnlockCharacterAfterLevelDefeated), which completes the level.
        /// </summary>
        void AddCharacterJoinsCutScene(Vector2 moveto, int conversation, AICharacter character)
        {
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, moveto, false));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.conversation, conversation, character));
            // characterunlocked is queued ahead of levelcomplete, so the unlock is in place before
            // the level ends.
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.characterunlocked, character, PersonState.wait, 0));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.levelcomplete, character, PersonState.wait, 0));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
        }

        /// <summary>
        /// The boss talks when the players reach him, then he and his men attack (the boss rooms' cut scene).
        /// </summary>
        void AddBossCutScene(Vector2 moveto, int conversation, Person boss)
        {
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, moveto, false));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.conversation, conversation, boss));
            // Only enemies still in waitforrange when this runs get a wakeup event. Call it after
            // every person of the room is added; anyone added later keeps waiting.
            foreach (Person p in fightscene.Persons)
            {
                if (p.IsEnemy && p.CurrentState == PersonState.waitforrange)
                    fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.wakeup, p, PersonState.attack, 10));
            }
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
            fightscene.CutSceneEvents.Add(new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true));
        }
        #endregion
    }
}
