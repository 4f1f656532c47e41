/*
 * Builds this player's melee hit rectangles from Position, the sprite flip and, for kicks,
 * PositionZ, and sets up a new player together with the pooled objects and projectiles it will
 * fire or spawn. The constructor stores the gamer index, type, level and fight scene first, and
 * only then calls the pool builders, because they branch on type and read perk flags by logical
 * gamer index. Every pooled entry is created deactivated, stored in a per-player list and also
 * added to the scene's Objects or Projectiles collection. The reuse methods take entries in
 * round-robin order through a cursor field that wraps back to zero at the end of the list.
 */
#region Using Statements

using System;
using System.Xml.Serialization;
using EasyStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;

#endregion

namespace TaskForce
{
    partial class Player
    {
        public int framecount, testcount;

        public bool isEnemy = false;


        /// <summary>
        /// Hit box for a kick, shifted vertically by PositionZ. Unlike the other hit boxes it tests
        /// for FlipHorizontally directly. Example: Position (100,200), PositionZ 0, flipped gives
        /// left 81, top 173, covering x 81 to 103; unflipped gives left 97, covering x 97 to 119.
        /// </summary>
        public Rectangle KickRectangleFlip
        {
            get
            {
                int left, top;
                if (flip == SpriteEffects.FlipHorizontally)
                {
                    left = (int)Math.Round(Position.X - 19f) ;
                    top = (int)Math.Round(Position.Y - 27f + PositionZ);
                    return new Rectangle(left, top, 22, 6);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 3f);
                    top = (int)Math.Round(Position.Y - 27f + PositionZ);
                    return new Rectangle(left, top, 22, 6);
                }
            }
        }
        /// <summary>
        /// Blunt swing box, 35 by 6, 25 pixels above Position with no PositionZ term. With flip ==
        /// 0 it spans X-30 to X+5; otherwise X-5 to X+30, so the box sits mostly on the opposite
        /// side.
        /// </summary>
        public Rectangle SwingBluntRectangle
        {
            get
            {
                int left, top;
                if (flip == 0)
                {
                    left = (int)Math.Round(Position.X - 30f);
                    top = (int)Math.Round(Position.Y - 25f);
                    return new Rectangle(left,top,35,6);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 5f);
                    top = (int)Math.Round(Position.Y - 25f);
                    return new Rectangle(left, top, 35, 6);
                }
            }
        }
        /// <summary>
        /// Sword swing box, 45 by 8: with flip == 0 it spans X-40 to X+5, otherwise X-5 to X+40. At
        /// X = 100 that is 60 to 105 against 95 to 140.
        /// </summary>
        public Rectangle SwingSwordRectangle
        {
            get
            {
                int left, top;
                if (flip == 0)
                {
                    left = (int)Math.Round(Position.X - 40f);
                    top = (int)Math.Round(Position.Y - 25f);
                    return new Rectangle(left, top, 45, 8);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 5f);
                    top = (int)Math.Round(Position.Y - 25f);
                    return new Rectangle(left, top, 45, 8);
                }
            }
        }
        /// <summary>
        /// Box on the side opposite SwingSwordRectangle, 30 by 8: with flip == 0 it spans X+4 to
        /// X+34, otherwise X-34 to X-4.
        /// </summary>
        public Rectangle BackSwordRectangle
        {
            get
            {
                int left, top;
                if (flip == 0)
                {
                    left = (int)Math.Round(Position.X + 4f);
                    top = (int)Math.Round(Position.Y - 25f);
                    return new Rectangle(left, top, 30, 8);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 34f);
                    top = (int)Math.Round(Position.Y - 25f);
                    return new Rectangle(left, top, 30, 8);
                }
            }
        }
        /// <summary>
        /// Taller 27 by 20 box that follows PositionZ like the kick. With flip == 0 it starts at
        /// X-19, otherwise at X-7.
        /// </summary>
        public Rectangle JumpKickRectangle
        {
            get
            {
                int left, top;
                if (flip == 0)
                {
                    left = (int)Math.Round(Position.X - 19f);
                    top = (int)Math.Round(Position.Y - 27f + PositionZ);
                    return new Rectangle(left, top, 27, 20);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 7f);
                    top = (int)Math.Round(Position.Y - 27f + PositionZ);
                    return new Rectangle(left, top, 27, 20);
                }
            }
        }

        public Player(Level level, FightScene f, Vector2 position, TaskForceMember type, LogicalGamerIndex logicalgamerindex)
        {

            this.logicalgamerindex = logicalgamerindex;
            playerindex = LogicalGamer.GetPlayerIndex(logicalgamerindex);

            this.type = type;

            this.level = level;
            fightscene = f;

            PlayerTint = fightscene.PlayerTint;

            Position = position;


            // The power aura is attached to this player, added to the scene, then deactivated, so
            // it exists before anything can switch it on.
            poweraura = new Object(level, fightscene, position, 150, this,null,27,0,false);
            fightscene.Objects.Add(poweraura);
            poweraura.Deactivate();

            LoadContent();

            DefineCharacteristics(type);

            // These assignments come after DefineCharacteristics, so for scene type 139 they
            // override any riding animation values it set.
            if (fightscene.Type == 139)
            {
                ridinganimation = 179;
                ridingjumpanimation = 180;
                ridingstoppedanimation = 181;
            }
           
            showplayericontimer = 5f;


            if (fightscene.PlayersStartFacingLeft) facingLeft = true;

            sprite.HelicopterShadowYPos = 0f;
            sprite.UsingHelicopterShadowYPos = false;


            // Life is reduced only when scene type 29 is entered through entry point 0; any other
            // entry point keeps the life set above.
            if (fightscene.Type == 29 && fightscene.EntryPoint == 0)
            {
                ReduceLifeAtAirfield();
            }

            // Single pooled effects, created inactive and registered with the scene once so later
            // code can reuse them instead of allocating new objects.
            bloodspurt = new Object(level, fightscene,new Vector2(0f,0f), 151, null, null, 0, 0, false);
            bloodspurt.IsPooled = true;
            bloodspurt.Deactivate();
            fightscene.Objects.Add(bloodspurt);

            phoenix = new Object(level, fightscene, new Vector2(0f, 0f), 154, null, null, 0, 0, false);
            phoenix.IsPooled = true;
            phoenix.Deactivate();
            fightscene.Objects.Add(phoenix);


            electricity = new Object(level, fightscene, new Vector2(0f, 0f), 216, null, null, 0, 0, false);
            electricity.IsPooled = true;
            electricity.Deactivate();
            fightscene.Objects.Add(electricity);

            // Pool builders run last because they depend on type and logicalgamerindex, both set
            // earlier in the constructor.
            AddDashTrailPoolObjects(fightscene, level);
            AddDashTrailFlipPoolObjects(fightscene, level);

            AddBombPoolObjects(fightscene, level);

            AddGrenadePoolObjects(fightscene, level);

            AddProjectilePoolObjects(fightscene, level);

            AddStompPoolObjects(fightscene, level);
        }
        public void AddGrenadePoolObjects(FightScene fightscene, Level level)
        {
            // No grenade pool in auto-scroll scenes or for any member other than kid, so
            // grenadeprojectiles can stay empty; the reuse method handles that case.
            if (fightscene.IsAutoScroll) return;
            if (type != TaskForceMember.kid) return;


            Projectile o;
            StrikeMethod s;
            // Four grenades, all at speed 25 with a 5 by 5 hit rectangle; four is the most that
            // can be in flight before the cursor wraps onto the first one.
            int maxobjects = 4;

            ProjectileType pt;
            float speed = 25f;
            Rectangle hitRectangle;


            pt = ProjectileType.slingshotgrenade;
            hitRectangle = new Rectangle(0, 0, 5, 5);
            s = StrikeMethod.slingshotgrenade;

            

            for (int i = 0; i < maxobjects; i++)
            {
                o = new Projectile(this, level, fightscene, new Vector2(0f,0f),
                    new Vector2(0f,0f), speed, pt,  "Graphics/Projectiles/bee2", hitRectangle, s, 0);
                o.IsPooled = true;
                o.Deactivate();
                // Each grenade goes into both the player's list, which the cursor indexes, and the
                // scene's Projectiles collection.
                grenadeprojectiles.Add(o);
                fightscene.Projectiles.Add(o);

            }

            currentgrenadeinpool = 0;
        }
        public void reuseGrenadeProjectileFromPool(Vector2 position, Vector2 direction)
        {
            int numobjects = grenadeprojectiles.Count;

            // An empty pool, or a cursor that no longer fits the list, resets the cursor and fires
            // nothing; the next call starts from entry 0.
            if (numobjects <= 0 || numobjects <= currentgrenadeinpool)
            {
                currentgrenadeinpool = 0;
            }
            else
            {
                // IsAlive is not checked, so the entry under the cursor is reactivated even if it
                // is still in flight. With 4 grenades and cursor 3, entry 3 fires and the cursor
                // goes to 4, which equals the count and wraps to 0.
                grenadeprojectiles[currentgrenadeinpool]
                    .ActivateWithPositionAndDirection(position, direction,0);

                currentgrenadeinpool++;
                if (currentgrenadeinpool == numobjects) currentgrenadeinpool = 0;
            }
        }
        public void AddProjectilePoolObjects(FightScene fightscene, Level level)
        {


            if (fightscene.IsAutoScroll) return;


            Projectile o;
            StrikeMethod s;
            int maxobjects;

            // Defaults of bullet, speed 35 and a 5 by 5 hit rectangle apply unless a branch below
            // replaces them. Each matched branch sets maxobjects; unmatched types return without
            // building a pool.
            ProjectileType pt = ProjectileType.bullet;
            float speed = 35f;
            Rectangle hitRectangle = new Rectangle(0, 0, 5, 5);
            s = StrikeMethod.bullet;

            if (type == TaskForceMember.drkarate || type == TaskForceMember.greenmohamed)
            {
                pt = ProjectileType.playerfireball;
                s = StrikeMethod.playerfireball;
                maxobjects = 3;
            }
            else if (type == TaskForceMember.preston || type == TaskForceMember.milkman)
            {
                pt = ProjectileType.playerbullet;
                s = StrikeMethod.bullet;
                maxobjects = 20;
            }
            else if (type == TaskForceMember.beekeeper)
            {
                pt = ProjectileType.bee;
                s = StrikeMethod.bees;
                maxobjects = 20;
                speed = 7f;
                hitRectangle = new Rectangle(0, 0, 10, 10); 
            }
            else if (type == TaskForceMember.hella)
            {
                pt = ProjectileType.heart;
                s = StrikeMethod.hearts;
                maxobjects = 80;
                speed = 10f;
                hitRectangle = new Rectangle(0, 0, 10, 10); 

                // Perk slot 21 for hella raises heart speed from 10 to 16; debug mode grants it as
                // well.
                if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type,21] == 1 || Global.DebugMode)
                            speed = 16f;
            }
            else if (type == TaskForceMember.kid)
            {
                pt = ProjectileType.slingshotstone;
                s = StrikeMethod.slingshot;
                // Kid's perk slot 21 swaps stones for fireballs but keeps the same speed and pool
                // size.
                if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type,21] == 1 || Global.DebugMode)
                {
                    pt = ProjectileType.slingshotfireball;
                    s = StrikeMethod.slingshotfireball;
                }
                speed = 25f;
                maxobjects = 20;
            }
            else if (type == TaskForceMember.steve) // steve
            {
                pt = ProjectileType.lucitebullet;
                s = StrikeMethod.lucitebullet;
                maxobjects = 20;
            }
            else if(type == TaskForceMember.zotmeister) // zot elemental
            {
                pt = ProjectileType.playerballlightning;
                s = StrikeMethod.playerballlightning;
                maxobjects = 3;
            }
            else if (type == TaskForceMember.kodoshin) // kodoshin
            {
                pt = ProjectileType.kodoshinprojectile;
                s = StrikeMethod.kodoshinprojectile;
                maxobjects = 50;
                speed = 7f;
            }
            else if (type == TaskForceMember.robotunicorn) // robotunicorn
            {
                pt = ProjectileType.pixie;
                s = StrikeMethod.pixie;
                maxobjects = 24;
                speed = 7;
                hitRectangle = new Rectangle(0, 0, 10, 10);
            }
            else if (type == TaskForceMember.goldmohamed) // goldmohamed
            {
                pt = ProjectileType.laserhand;
                s = StrikeMethod.laserhand;
                speed = 45f;
                maxobjects = 3;
            }
            else if (type == TaskForceMember.alhazardous) // alhazardous
            {
                pt = ProjectileType.iceball;
                s = StrikeMethod.iceball;
                maxobjects = 3;
            }
            else if (type == TaskForceMember.lastboss) // lastboss
            {
                pt = ProjectileType.playerninjastar;
                s = StrikeMethod.ninjastar;
                maxobjects = 20;
            }
            else
            {
                return;
            }

            

            // Every projectile type here is built with the same texture path; entries only differ
            // by type, speed, hit rectangle and strike method.
            for (int i = 0; i < maxobjects; i++)
            {
                o = new Projectile(this, level, fightscene, new Vector2(0f, 0f),
                    new Vector2(0f, 0f), speed, pt,  "Graphics/Projectiles/bee2", hitRectangle, s, 0);
                o.IsPooled = true;
                o.Deactivate();
                projectiles.Add(o);
                fightscene.Projectiles.Add(o);

            }

            currentprojectileinpool = 0;
        }
        /// <summary>
        /// Returns whether a projectile was fired, so callers can tell when the pool is empty or a
        /// live-count cap refused the shot.
        /// </summary>
        public bool reuseProjectileFromPool(Vector2 position, Vector2 direction)
        {
            int numobjects = projectiles.Count;


            if (numobjects <= 0 || numobjects <= currentprojectileinpool)
            {
                currentprojectileinpool = 0;

                return false;
            }
            else
            {

                // Only one of the two counting blocks can run for a given type, so numberactive
                // starts at zero for whichever applies.
                int numberactive = 0;


                if (type == TaskForceMember.beekeeper)
                {
                    for (int i = 0; i < projectiles.Count; i++)
                    {
                        if (projectiles[i].IsAlive)
                            numberactive++;
                    }

                    // Beekeeper's pool holds 20 bees, so this cap refuses a shot only when every
                    // bee is alive, instead of reactivating one still in flight.
                    if (numberactive >= 20) return false;
                }
                if (type == TaskForceMember.robotunicorn)
                {
                    for (int i = 0; i < projectiles.Count; i++)
                    {
                        if (projectiles[i].IsAlive)
                            numberactive++;
                    }

                    // Robot unicorn's cap grows with uniqueattributevalue: at 2, at most 6 pixies
                    // can be alive out of the 24 in the pool.
                    int maxallowed = (4 + uniqueattributevalue);
                    if (numberactive >= maxallowed) return false;
                }

                projectiles[currentprojectileinpool]
                    .ActivateWithPositionAndDirection(position, direction,0);

                // Cursor advances and wraps to 0 at the end of the list, giving round-robin reuse.
                currentprojectileinpool++;
                if (currentprojectileinpool == numobjects) currentprojectileinpool = 0;


                return true;
            }

        }
        public void AddStompPoolObjects(FightScene fightscene, Level level)
        {


            if(fightscene.IsAutoScroll) return;
            // Only steroid, redmohamed and goldmohamed get stomp objects, and none are built in
            // auto-scroll scenes.
            if (type != TaskForceMember.steroid && type != TaskForceMember.redmohamed && type != TaskForceMember.goldmohamed) return;


            Object o;
            int stompobjecttype;

            // Perk slot 22 is checked before slot 21, so a player with both unlocked gets the slot
            // 22 object: steroid gets 118 rather than 193. HIZBOLLIAMODE counts only for the red
            // and gold slot 22 case.
            if (type == TaskForceMember.steroid && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type,22] == 1 || Global.DebugMode) )
            {
                stompobjecttype = 118;
            }
            else if ((type == TaskForceMember.redmohamed || type == TaskForceMember.goldmohamed) && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 22] == 1 || Global.DebugMode || Global.HIZBOLLIAMODE))
            {
                stompobjecttype = 287;
            }
            else if (type == TaskForceMember.steroid && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type,21] == 1 || Global.DebugMode) )
            {
                stompobjecttype = 193;
            }
            else if ((type == TaskForceMember.redmohamed || type == TaskForceMember.goldmohamed) && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode))
            {
                stompobjecttype = 288;
            }
            else if (type == TaskForceMember.steroid)
            {
                stompobjecttype = 194;
            }
            else if (type == TaskForceMember.redmohamed || type == TaskForceMember.goldmohamed)
            {
                stompobjecttype = 289;
            }
            else
            {
                return;
            }

            // Five stomp objects are created, all of the one chosen type, inactive and shared with
            // the scene's Objects list.
            for (int i = 0; i < 5; i++)
            {
                o = new Object(level, fightscene, new Vector2(0f, 0f),
                    stompobjecttype, null, null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();
                stompobjects.Add(o);
                fightscene.Objects.Add(o);

            }

            // Cursor starts at the first stomp object.
            currentstompinpool = 0;


        }
    }
}
