using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// A fighter of the task force driven by the computer instead of a pad: a boss the players fight
    /// (Lady Chop Chop, O'Grady, the Milkman) or an ally who fights the enemies (the freed crypt hostages).
    /// It waits until a cut scene wakes it, a player comes within range or it drops into the ring,
    /// then walks up to its target and punches, kicks and jump-kicks it, or runs off when told to flee.
    /// </summary>
    class AICharacter : Player
    {
        bool awake = false;
        bool fleeing = false;
        bool turnmanually = false;
        int waitforwhatrange = 0;
        int targetplayer = 0;
        float attackTimer = 0f;

        #region Properties
        /// <summary>
        /// While waiting it keeps the way the level turned it (FaceLeft/FaceRight).
        /// </summary>
        public bool TurnManually
        {
            get { return turnmanually; }
            set { turnmanually = value; }
        }

        /// <summary>
        /// How close a player may come before it wakes by itself (0: only a cut scene wakes it).
        /// </summary>
        public int WaitForWhatRange
        {
            get { return waitforwhatrange; }
            set { waitforwhatrange = value; }
        }
        #endregion

        #region Constructors
        public AICharacter(Level level, FightScene f, Vector2 position, TaskForceMember t, LogicalGamerIndex playerindex)
            : this(level, f, position, t, playerindex, false, 1)
        {
        }

        /// <summary>
        /// isally: it fights the enemies (otherwise the players); aistrength multiplies the damage of its blows.
        /// </summary>
        public AICharacter(Level level, FightScene f, Vector2 position, TaskForceMember t, LogicalGamerIndex playerindex, bool isally, int aistrength)
            : base(level, f, position, t, playerindex)
        {
            // An ally is simply a character that is not an enemy of the players.
            IsEnemy = !isally;
            AIStrength = aistrength;
        }
        #endregion

        #region Commands
        public void FaceLeft()
        {
            // Facing left uses no flip, so the sprites face left as drawn.
            facingLeft = true;
            flip = SpriteEffects.None;
        }

        public void FaceRight()
        {
            facingLeft = false;
            flip = SpriteEffects.FlipHorizontally;
        }

        public void WakeUp(PersonState newstate, int time)
        {
            // Fleeing skips the normal wake-up, so a fleeing boss never marks the boss as active.
            if (newstate == PersonState.flee)
            {
                StartFlee();
                return;
            }
            awake = true;
            if (fightscene.WhoIsBossAICharacter == this)
                fightscene.IsBossActive = true;
        }

        /// <summary>
        /// Goes for a live player (FightScene.ChooseEnemyTargets spreads the enemies over the players).
        /// </summary>
        public void TargetPlayer()
        {
            for (int i = 0; i < fightscene.Players.Count; i++)
            {
                // The search starts at the current target, so a live target is kept. For example,
                // with 3 players and target 2 dead, it tries 2, then 0, then 1. If nobody is
                // alive, the target stays as it was.
                int index = (targetplayer + i) % fightscene.Players.Count;
                if (fightscene.Players[index].IsAlive)
                {
                    targetplayer = index;
                    return;
                }
            }
        }

        /// <summary>
        /// Jumps down into the ring from off stage, as the wrestlers do.
        /// </summary>
        public void DropIntoRing()
        {
            // It moves 1000 to the left and 200 up in z, and leaves the ground so that it drops
            // into view.
            position.X -= 1000;
            positionz = -200f;
            isOnGround = false;
            awake = true;
            if (fightscene.WhoIsBossAICharacter == this)
                fightscene.IsBossActive = true;
        }

        public void StartFlee()
        {
            fleeing = true;
            awake = true;
            // It cannot be hurt while it runs off.
            isInvincible = true;
        }

        public void HitByStomp(Player hitby, int power, int typeofstrike)
        {
            Hit(power, false, null, hitby, 0, true, false, true);
        }
        #endregion

        #region Update
        public override void Update(GameTime gameTime)
        {
            // A fleeing character more than 100 past either edge of the visible screen is removed
            // without calling Death, so it never counts as a kill.
            if (fleeing && (position.X > fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width + 100 || position.X < fightscene.VisibleScreen.X - 100))
            {
                isActive = false;
                isAlive = false;
                return;
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// The computer's hands on the pad: where to walk, when to strike.
        /// </summary>
        public override void GetInput(GameTime gameTime)
        {
            // Every control is cleared each frame, so a press lasts only the frame in which it is
            // set.
            movement = 0f;
            movementy = 0f;
            rightstickmovement = 0f;
            punching = false;
            kicking = false;
            grabbing = false;
            jumping = false;
            holdingSpecial = false;
            holdingDefend = false;
            bbuttoninteracting = false;
            isholdingpunchbutton = false;
            isholdingkickbutton = false;
            isholdinggrabbutton = false;

            if (!isAlive || fightscene.CutSceneOn)
                return;

            if (!awake)
            {
                foreach (Player p in fightscene.Players)
                {
                    if (!p.IsAlive)
                        continue;
                    // Every live player is checked, so while waiting it ends up facing the last
                    // live player in the list.
                    if (!turnmanually)
                        facingLeft = p.Position.X < position.X;
                    if (waitforwhatrange > 0 && Math.Abs(p.Position.X - position.X) < waitforwhatrange)
                        WakeUp(PersonState.attack, 10);
                }
                return;
            }

            if (fleeing)
            {
                // Fleeing always runs to the right.
                movement = 1f;
                isRunning = true;
                facingLeft = false;
                return;
            }

            Vector2 target;
            if (!FindTarget(out target))
                return;

            float dx = target.X - position.X;
            float dy = target.Y - position.Y;
            facingLeft = dx < 0;

            // close in to within a punch's reach (18 in front, the target 4 either side of its middle)
            if (Math.Abs(dx) > 18f)
                movement = Math.Sign(dx);
            if (Math.Abs(dx) > 150f)
                isRunning = true;
            // Small vertical gaps of 3 or less are ignored, so it does not jitter up and down.
            if (Math.Abs(dy) > 3f)
                movementy = Math.Sign(dy);

            attackTimer = Math.Max(0f, attackTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            // The strike window of 22 by 8 is wider than the approach window of 18 by 3, so it can
            // attack once it has stopped closing in.
            if (Math.Abs(dx) <= 22f && Math.Abs(dy) <= 8f && attackTimer == 0f)
            {
                // Rolls below 55 punch, rolls from 55 to 89 kick, and higher rolls jump-kick.
                int roll = fightscene.GetRandom();
                if (roll < 55)
                    punching = true;
                else if (roll < 90)
                    kicking = true;
                else
                    jumping = true;
                // The pause is 0.4 s plus the roll divided by 250; for example, a roll of 50 gives
                // 0.6 s.
                attackTimer = 0.4f + fightscene.GetRandom() / 250f;
            }
        }

        /// <summary>
        /// An enemy of the players goes for its target player; an ally goes for the nearest enemy.
        /// </summary>
        bool FindTarget(out Vector2 target)
        {
            // When nothing is found, the target is its own position and the result is false.
            target = position;
            if (IsEnemy)
            {
                if (fightscene.Players.Count == 0)
                    return false;
                if (!fightscene.Players[targetplayer].IsAlive)
                    TargetPlayer();
                if (!fightscene.Players[targetplayer].IsAlive)
                    return false;
                target = fightscene.Players[targetplayer].Position;
                return true;
            }

            // An ally goes for the nearest live enemy; with equal distances the first one found is
            // kept.
            float distance = float.MaxValue;
            bool found = false;
            foreach (Person p in fightscene.Persons)
            {
                if (p.IsAlive && p.IsEnemy && Vector2.Distance(p.Position, position) < distance)
                {
                    distance = Vector2.Distance(p.Position, position);
                    target = p.Position;
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// It has no lives, continues or records: it falls and counts as a kill.
        /// </summary>
        public override void Death()
        {
            // An ally's death counts toward nothing.
            isAlive = false;
            if (!IsEnemy)
                return;
            fightscene.Kills += 1;
            // The test is strictly greater, so with KillsToComplete at 10 the level ends at the
            // 11th kill or conversion. A boss with BossCompletesLevel ends it at once.
            if (fightscene.Kills + fightscene.Conversions > fightscene.KillsToComplete || (fightscene.WhoIsBossAICharacter == this && fightscene.BossCompletesLevel))
            {
                fightscene.LevelComplete(6);
                fightscene.IsBossActive = false;
            }
            else
                fightscene.TestProgress();
        }
        #endregion
    }
}
