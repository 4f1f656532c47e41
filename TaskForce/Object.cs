/*
 * Runs the per-frame behaviour of scene objects, which are grouped by an integer type. Update is
 * the entry point: it counts down two timers and hands off to Timer1Event and Timer2Event when
 * they run out, then moves the object. That movement either follows a holder, runs a door state
 * machine, or applies type-specific motion. The other methods are called by players, persons and
 * the fight scene. They pick objects up, drop or throw them, unlock doors, defuse bombs and
 * reactivate pooled instances. The fight scene is the shared hub: objects spawn projectiles,
 * particles, riders and icons through it and read its players, persons, layers and countdown.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    internal partial class Object
    {
        /// <summary>
        /// Fills the four colours that the flashing cycle in Timer1Event steps through: color
        /// first, then color1, color2 and color3. Each team member gets a palette, and unlisted
        /// values fall to the default. Some members share the same palette, such as lastboss and
        /// milkman, or preston and zotmeister.
        /// </summary>
        public void SetPowerAuraColor(TaskForceMember playertype)
        {
            switch (playertype)
            {
                case TaskForceMember.drkarate:
                    color = Color.Orange;
                    color1 = Color.Blue;
                    color2 = Color.Orange;
                    color3 = Color.Blue;
                    break;
                case TaskForceMember.kid:
                    color = Color.Orange;
                    color1 = Color.Yellow;
                    color2 = Color.Green;
                    color3 = Color.Orange;
                    break;
                case TaskForceMember.steroid:
                    color = Color.Red;
                    color1 = Color.Black;
                    color2 = Color.IndianRed;
                    color3 = Color.DarkRed;
                    break;
                case TaskForceMember.hella:
                    color = Color.Pink;
                    color1 = Color.HotPink;
                    color2 = Color.DeepPink;
                    color3 = Color.Pink;
                    break;
                case TaskForceMember.ogrady:
                    color = Color.Yellow;
                    color1 = Color.Lime;
                    color2 = Color.Green;
                    color3 = Color.DarkGreen;
                    break;
                case TaskForceMember.beekeeper:
                    color = Color.Orange;
                    color1 = Color.Yellow;
                    color2 = Color.Black;
                    color3 = Color.Orange;
                    break;
                case TaskForceMember.preston:
                    color = Color.Blue;
                    color1 = Color.Turquoise;
                    color2 = Color.DodgerBlue;
                    color3 = Color.Turquoise;
                    break;
                case TaskForceMember.decapitan:
                    color = Color.Yellow;
                    color1 = Color.OrangeRed;
                    color2 = Color.Orange;
                    color3 = Color.Yellow;
                    break;
                case TaskForceMember.lastboss:
                    color = Color.Red;
                    color1 = Color.OrangeRed;
                    color2 = Color.Maroon;
                    color3 = Color.Red;
                    break;
                case TaskForceMember.milkman:
                    color = Color.Red;
                    color1 = Color.OrangeRed;
                    color2 = Color.Maroon;
                    color3 = Color.Red;
                    break;
                case TaskForceMember.zotmeister:
                    color = Color.Blue;
                    color1 = Color.Turquoise;
                    color2 = Color.DodgerBlue;
                    color3 = Color.Turquoise;
                    break;
                default:
                    color = Color.Pink;
                    color1 = Color.Red;
                    color2 = Color.DarkRed;
                    color3 = Color.HotPink;
                    break;
            }
        }
        /// <summary>
        /// Spawns a type 126 icon above the door, lifted by dooricony; Timer1Event makes that type
        /// bob up and down.
        /// </summary>
        public void AllowPlayerToEnterDoor()
        {
            fightscene.AddObject(position + new Vector2(0f, dooricony), 126);
        }
        /// <summary>
        /// Same placement as the entry icon but with type 223, which bobs the same way in
        /// Timer1Event.
        /// </summary>
        public void ShowPlayerLockedDoor()
        {
            fightscene.AddObject(position + new Vector2(0f, dooricony), 223);
        }
        /// <summary>
        /// Keeps a reference to the spawned icon in controlsthisobject so that DefuseBomb can
        /// remove it later; this must run before DefuseBomb, or that reference is unset.
        /// </summary>
        public void AllowPlayerToInteractWithObject()
        {
            this.controlsthisobject = new Object(level, fightscene, position + new Vector2(0f, dooricony), 126, null, null, 0, 0, false);
            fightscene.Objects.Add(controlsthisobject);
        }

        /// <summary>
        /// Only type 284 responds to this call. It removes both the bomb and its interaction icon
        /// and adds 6 to the scene countdown. lastone only changes the overhead text.
        /// </summary>
        public void DefuseBomb(bool lastone)
        {
            if (type == 284 )
            {
                destroy = true;
                this.controlsthisobject.Destroy = true;
                fightscene.CountdownTimer += 6;
                if (lastone)
                    this.FightScene.AddOverheadMessage(Position + new Vector2(0f, -40f), "ALL BOMBS DEFUSED!", Color.Yellow);
                else
                    this.FightScene.AddOverheadMessage(Position + new Vector2(0f, -40f), "DEFUSED! TIME ADDED!", Color.Yellow);
                // Plays the sound at half of the effects volume.
                Global.ScreenManager.PlaySound(Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);

            }

        }
        /// <summary>
        /// Marks the object as carried, makes it non-solid so it no longer blocks movement, and
        /// stores the carry offsets and the holder. depthoffset 1 adjusts its draw order against
        /// the holder.
        /// </summary>
        public void PlayerHold(Player heldby, int heldx, int heldy)
        {
            isHeldByPlayer = true;
            solid = false;
            heldoffsety = heldy;
            heldoffsetx = heldx;
            heldbyplayer = heldby;
            depthoffset = 1f;
        }
        /// <summary>
        /// Same as PlayerHold but for a non-player Person; the two holder flags are kept separate
        /// so Release can tell them apart.
        /// </summary>
        public void PersonHold(Person heldby, int heldx, int heldy)
        {
            isHeldByPerson = true;
            solid = false;
            heldoffsety = heldy;
            heldoffsetx = heldx;
            heldbyperson = heldby;
            depthoffset = 1f;
        }
        /// <summary>
        /// droppedbyperson selects whose position a knife snaps to: 1 means the person holder and 2
        /// means the player holder. That holder reference must still be set, or reading its
        /// Position fails.
        /// </summary>
        public void Release(int droppedbyperson)
        {
            isHeldByPlayer = false;
            isHeldByPerson = false;
            // Objects flagged neversolid stay passable even after being dropped.
            if (!neversolid)
                solid = true;
            // Weapons and signs go back to their resting animation. holdframe -1 stops any frame
            // from being pinned, and depthoffset -5 changes how they sort against other sprites.
            if (this.isBlunt || this.isBaton || this.isKnife || this.isGun || this.isSign)
            {
                sprite.PlayAnimation(level, objectAnimation);
                this.depthoffset = -5f;
                this.holdframe = -1;
            }
            // Signs get a further depth change and move 10 units down in Y, on top of the weapon
            // handling above.
            if (this.isSign)
            {
                this.depthoffset = -50f;
                this.position.Y += 10f;
            }
            if (this.isKnife && droppedbyperson == 1)
                this.position = this.heldbyperson.Position;
            if (this.isKnife && droppedbyperson == 2)
                this.position = this.heldbyplayer.Position;
            // Every player re-evaluates collision against objects, because this object may have
            // just become solid again.
            foreach (Player player in fightscene.Players)
                player.SolidifyToObjects();
        }

        /// <summary>
        /// Turns the object off at once and flags it for removal.
        /// </summary>
        public void Confiscated()
        {
            IsActive = false;
            Destroy = true;
        }

        /// <summary>
        /// Runs when timer1 reaches zero. Most cases set timer1 again to schedule their next tick;
        /// cases that do not, and a non-finite default, leave it at zero.
        /// </summary>
        public void Timer1Event()
        {
            switch (this.type)
            {
                // Every 2 seconds, takes a baseball projectile from the scene pool and fires it
                // from 10 units left and 20 above the object, moving left.
                case 98:
                    this.timer1 = 2f;
                    this.fightscene.reuseProjectileFromPool(ProjectileType.baseball, this.position - new Vector2(10f, 20f), new Vector2(-5f, 0f), false, null, 0f, 0f, 0);
                    break;
                // Checked every second; the object is removed once its Person holder dies, so
                // heldbyperson must be set, for example through ActivateWithPositionAndPerson.
                case 117:
                    this.timer1 = 1f;
                    if(!heldbyperson.IsAlive)
                        destroy = true;
                    break;
                case 120:
                case 121:
                case 122:
                case 123:
                case 124:
                case 125:
                case 127:
                case 128:
                case 129:
                case 130:
                case 131:
                case 132:
                case 133:
                case 134:
                case 135:
                case 136:
                case 137:
                case 138:
                case 141:
                case 142:
                case 143:
                case 144:
                case 214:
                case 215:
                case 225:
                case 226:
                case 227:
                case 241:
                case 278:
                case 279:
                case 280:
                case 281:
                case 282:
                case 283:
                    // A four-step flash, one step every 0.07 s, so it lasts about 0.28 s. Steps 1
                    // to 3 show color1, color2 and color3 from SetPowerAuraColor. Step 4 either
                    // returns the object to its pool or destroys it.
                    this.timer1counter ++;
                    switch (this.timer1counter)
                    {
                        case 1:
                            this.color = this.color1;
                            break;
                        case 2:
                            this.color = this.color2;
                            break;
                        case 3:
                            this.color = this.color3;
                            break;
                        case 4:
                            // Pooled instances are reset rather than destroyed: the counter goes
                            // back to 0 and the colour to color1, so the next ActivateWithPosition
                            // replays the flash from the start.
                            if (this.isPooled)
                            {
                                this.color = this.color1;
                                this.timer1counter = 0;
                                this.isActive = false;
                            }
                            else
                            {
                                this.isActive = false;
                                this.Destroy = true;
                            }
                            break;
                    }
                    this.timer1 = 0.07f;
                    break;
                case 150:
                    // A looping flash that saves the current colour on step 1 and restores it on
                    // step 4. With 0.1 s per step, one loop takes 0.4 s and then repeats.
                    this.timer1counter ++;
                    switch (this.timer1counter)
                    {
                        case 1:
                            this.storedcolor = this.color;
                            this.color = this.color1;
                            break;
                        case 2:
                            this.color = this.color2;
                            break;
                        case 3:
                            this.color = this.color3;
                            break;
                        case 4:
                            this.color = this.storedcolor;
                            this.timer1counter = 0;
                            break;
                    }
                    this.timer1 = 0.1f;
                    break;
                case 126:
                case 223:
                    // Bobbing icon. Once the direction has been flipped here, the offset moves one
                    // unit every 0.05 s between about -9 and 1. For example, at -9 the check below
                    // -8 flips it to move down again.
                    this.drawoffset = this.drawoffset + this.direction;
                    this.timer1 = 0.05f;
                    if ((double)this.drawoffset.Y > 0.0)
                        this.direction = new Vector2(0f, -1f);
                    if ((double)this.drawoffset.Y < -8.0)
                        this.direction = new Vector2(0f, 1f);
                    break;
                case 192:
                    // Asks the holding player to set off the explosion at this spot, so
                    // heldbyplayer must be set. Afterwards a pooled instance is only deactivated,
                    // and any other is destroyed.
                    this.heldbyplayer.ExplodeBomb(this.position);
                    this.isActive = this.destroy;
                    if (this.isPooled)
                    {
                        this.isActive = false;
                        break;
                    }
                    this.Destroy = true;
                    break;
                case 196:
                    // Switches back and forth between the two animations. The held animation runs
                    // for 1.05 s and the object animation for 3.15 s, then they swap.
                    if (this.sprite.Animation == this.objectAnimation)
                    {
                        this.sprite.PlayAnimation(level, heldAnimation, 0);
                        this.timer1 = 1.05f;
                    }
                    else
                    {
                        this.sprite.PlayAnimation(level, objectAnimation, 0);
                        this.timer1 = 3.15f;
                    }
                    break;
                case 206:
                    this.timer1 = 5f;
                    // Plays the sound every 5 seconds. A projectile is fired down-left only on
                    // sprite frame 0 and down-right only on frame 2; on any other frame, only the
                    // sound plays.
                    Global.ScreenManager.PlaySound(Global.ScreenManager.cannonsound, 0.25f * Global.SoundEffectsVolume, 0.5f, 0f, false, false, false, false);
                    if (this.sprite.FrameIndex == 0)
                        this.fightscene.AddProjectile(this.position + new Vector2(-15f, 0f), new Vector2(-5f, 5f), 30f, ProjectileType.enemycannonball, "Graphics/Projectiles/bee2", new Rectangle(0, 0, 5, 5), 0);
                    else if (this.sprite.FrameIndex == 2)
                        this.fightscene.AddProjectile(this.position + new Vector2(15f, 0f), new Vector2(5f, 5f), 30f, ProjectileType.enemycannonball, "Graphics/Projectiles/bee2", new Rectangle(0, 0, 5, 5), 0);
                    break;
                case 207:
                    // Checked every 15 seconds. New riders appear only after Empty has flagged the
                    // vehicle; Empty can also push this timer out to 9999.
                    if (this.isEmpty)
                        this.RespawnRiders();
                    this.timer1 = 15f;
                    break;
                case 208:
                    // Lets the fight scene update its survival enemies once a second.
                    this.timer1 = 1f;
                    this.fightscene.UpdateSurvivalEnemies();
                    break;
                case 242:
                    // ReleaseGas sets the next timer1 interval itself, and that interval depends
                    // on the scene type.
                    this.ReleaseGas();
                    break;
                default:
                    // For types with no case: a finite pooled object goes back to its pool, and a
                    // finite non-pooled one is removed. A non-finite object is left as it is, and
                    // timer1 is not set again.
                    if (this.isPooled)
                    {
                        if (this.isFinite)
                            this.isActive = false;
                        break;
                    }
                    if (this.isFinite)
                    {
                        this.destroy = true;
                        break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Runs when timer2 reaches zero; only the listed types respond.
        /// </summary>
        public void Timer2Event()
        {
            switch (this.type)
            {
                case 196:
                    // Puffs exhaust every 0.25 s, then finds the X of the living player furthest
                    // right. That value starts at 0, so if no player is alive or all are at
                    // negative X, it stays 0.
                    this.ReleaseSmoke();
                    this.timer2 = 0.25f;
                    float leadplayerx = 0f;
                    foreach (Player player in fightscene.Players)
                    {
                        if (player.IsAlive && (double)player.Position.X > (double)leadplayerx)
                            leadplayerx = player.Position.X;
                    }
                    // Drives right at speed 2 once the lead player comes within 80 units of minx
                    // while the vehicle is still at or left of minx. Otherwise it drives left only
                    // when the lead player is at least 100 units short of minx and the vehicle has
                    // reached maxx. The gap between 80 and 100 stops it from switching back and
                    // forth.
                    if ((double)leadplayerx > (double)this.minx - 80.0 && (double)this.Position.X <= (double)this.minx)
                    {
                        this.speed = 2f;
                        this.direction = new Vector2(5f, 0f);
                    }
                    else
                    {
                        if ((double)leadplayerx >= (double)this.minx - 100.0 || (double)this.Position.X < (double)this.maxx)
                            break;
                        this.speed = 2f;
                        this.direction = new Vector2(-5f, 0f);
                        break;
                    }
                    break;
                case 195:
                    // Smoke comes out only while the holding player is on the ground.
                    if (this.heldbyplayer.IsOnGround)
                        this.ReleaseSmoke();
                    this.timer2 = 0.25f;
                    break;
                case 147:
                    // Turns on the linked object, so controlsthisobject must be set for this type.
                    this.controlsthisobject.IsActive = true;
                    break;
            }
            
        }
        /// <summary>
        /// Picks a smoke colour and a spawn interval from the scene type: 138 gives green every 0.5
        /// s, 55 gives purple every 0.75 s, and 164 gives tan every 0.25 s. Each tick spawns four
        /// particles, plus two wider ones when the roll is 50 or less. Any other scene type spawns
        /// nothing and leaves timer1 unchanged.
        /// </summary>
        public void ReleaseGas()
        {
            if (this.fightscene.Type == 138)
            {
                this.fightscene.reuseParticleGreenSmokeFromPool(this.position, new Vector2(1f, 5f));
                this.fightscene.reuseParticleGreenSmokeFromPool(this.position, new Vector2(-1f, 5f));
                this.fightscene.reuseParticleGreenSmokeFromPool(this.position, new Vector2(2f, 5f));
                this.fightscene.reuseParticleGreenSmokeFromPool(this.position, new Vector2(-2f, 5f));
                this.timer1 = 0.5f;
                if (this.fightscene.GetRandom() > 50)
                    return;
                this.fightscene.reuseParticleGreenSmokeFromPool(this.position, new Vector2(3f, 5f));
                this.fightscene.reuseParticleGreenSmokeFromPool(this.position, new Vector2(-3f, 5f));
            }
            else if (this.fightscene.Type == 55)
            {
                // These particles have a Y velocity of -5, the opposite sign to the green and tan
                // ones.
                this.fightscene.reuseParticlePurpleSmokeFromPool(this.position, new Vector2(1f, -5f));
                this.fightscene.reuseParticlePurpleSmokeFromPool(this.position, new Vector2(-1f, -5f));
                this.fightscene.reuseParticlePurpleSmokeFromPool(this.position, new Vector2(2f, -5f));
                this.fightscene.reuseParticlePurpleSmokeFromPool(this.position, new Vector2(-2f, -5f));
                this.timer1 = 0.75f;
                if (this.fightscene.GetRandom() > 50)
                    return;
                this.fightscene.reuseParticlePurpleSmokeFromPool(this.position, new Vector2(3f, -5f));
                this.fightscene.reuseParticlePurpleSmokeFromPool(this.position, new Vector2(-3f, -5f));
            }
            else
            {
                if (this.fightscene.Type != 164)
                    return;
                // The tan spread is ten times wider on X than the green and purple ones.
                this.fightscene.reuseParticleTanSmokeFromPool(this.position, new Vector2(10f, 5f));
                this.fightscene.reuseParticleTanSmokeFromPool(this.position, new Vector2(-10f, 5f));
                this.fightscene.reuseParticleTanSmokeFromPool(this.position, new Vector2(20f, 5f));
                this.fightscene.reuseParticleTanSmokeFromPool(this.position, new Vector2(-20f, 5f));
                this.timer1 = 0.25f;
                if (this.fightscene.GetRandom() > 50)
                    return;
                this.fightscene.reuseParticleTanSmokeFromPool(this.position, new Vector2(30f, 5f));
                this.fightscene.reuseParticleTanSmokeFromPool(this.position, new Vector2(-30f, 5f));
            }
        }
        public void ReleaseSmoke()
        {
            // Spawns two translucent puffs 30 to 35 units behind the object (toward negative X),
            // both moving left, and a third one when the roll is 50 or less.
            this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position - new Vector2(35f, 0f), new Vector2(-10f, 0.1f), 3f, Color.White * 0.4f, 1f, 1f);
            this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position - new Vector2(30f, 0f), new Vector2(-12f, -0.1f), 3f,  Color.White * 0.4f, 1f, 1f);
            if (this.fightscene.GetRandom() > 50)
                return;
            this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position - new Vector2(40f, 0f), new Vector2(-11f, 0f), 3f,  Color.White * 0.4f, 1f, 1f);
        }
        public void Driveoff()
        {
            // Raising maxx to 9999 stops UpdateKidnapperMotorcycle from halting at the old right
            // edge. With speed 5 and direction 5 on X, the vehicle covers 25 units per second.
            this.speed = 5f;
            this.direction = new Vector2(5f, 0f);
            this.maxx = 9999f;
        }
        public void PlayCowSound()
        {
            // Sound plays only on a roll above 25. Pitch is -0.5 above 66, -0.25 above 33 and 0
            // otherwise. A second roll picks sound 0 when above 50 and sound 1 otherwise.
            if (this.fightscene.GetRandom() <= 25)
                return;
            int index = 0;
            float pitch = 0.0f;
            float pitchroll = this.fightscene.GetRandom();
            if ((double)pitchroll > 66.0)
                pitch = -0.5f;
            else if ((double)pitchroll > 33.0)
                pitch = -0.25f;
            int rand = this.fightscene.GetRandom();
            if (rand > 50) index = 0; else index = 1;
            Global.ScreenManager.PlaySound(Global.ScreenManager.cowsounds[index], 0.25f * Global.SoundEffectsVolume, pitch, 0f, false, false, false, false);
        }
        /// <summary>
        /// Turns the held object into a projectile and removes the object itself. With no flip the
        /// projectile moves left, and with a horizontal flip it moves right. The projectile carries
        /// the thrower, the strike method and the weight, so hits can be credited.
        /// </summary>
        public void ThrownByPlayer(Player whichplayer, SpriteEffects flip, float xstartoffset)
        {
            this.isActive = false;
            this.Destroy = true;
            this.solid = false;
            // The alternate sprite sheet sits at the next index, so one is added while the scene's
            // vision effect is on.
            int spritesheet = objectAnimation.ObjectSheetNumber;
            if (this.isBlunt)
            {
                if (this.fightscene.TheyLiveVisionOn)
                    ++spritesheet;
                // Blunt objects start 20 units out and 18 up from the object and move at 200.
                // Other objects start xstartoffset out at their own height and move at 175.
                if (flip == SpriteEffects.None)
                    this.fightscene.AddProjectile(this.position - new Vector2(20f, 18f), new Vector2(-200f, 0f), 1f, ProjectileType.thrownobject, this.graphic, this.bounds, objectAnimation.Source, spritesheet, thisstrikemethod, whichplayer, weight);
                else
                    this.fightscene.AddProjectile(this.position + new Vector2(20f, -18f), new Vector2(200f, 0f), 1f, ProjectileType.thrownobject, this.graphic, this.bounds, objectAnimation.Source, spritesheet, thisstrikemethod, whichplayer, weight);
            }
            else if ((this.type != 209))
            {
                if ((this.fightscene.TheyLiveVisionOn))
                    ++spritesheet;
                if (flip == SpriteEffects.None)
                    fightscene.AddProjectile(position - new Vector2(xstartoffset, 0f), new Vector2(-175f, 0f), 1f, ProjectileType.thrownobject, this.graphic, this.bounds, objectAnimation.Source, spritesheet, thisstrikemethod, whichplayer, weight);
                else
                    fightscene.AddProjectile(position + new Vector2(xstartoffset, 0f), new Vector2(175f, 0f), 1f, ProjectileType.thrownobject, this.graphic, this.bounds, objectAnimation.Source, spritesheet, thisstrikemethod, whichplayer, weight);
            }
            else
            {
                // Type 209 uses the overload that takes luciteblockimage instead of a sprite
                // sheet, so the sheet adjustment is skipped.
                if (flip == SpriteEffects.None)
                    fightscene.AddProjectile(position - new Vector2(xstartoffset, 0f), new Vector2(-175f, 0f), 1f, ProjectileType.thrownobject, this.graphic, this.bounds, thisstrikemethod, whichplayer, weight,luciteblockimage);
                else
                    fightscene.AddProjectile(position + new Vector2(xstartoffset, 0f), new Vector2(175f, 0f), 1f, ProjectileType.thrownobject, this.graphic, this.bounds, thisstrikemethod, whichplayer, weight, luciteblockimage);
            }
        }
        /// <summary>
        /// Same as ThrownByPlayer but creates an enemy projectile, with no thrower or strike
        /// method. It always starts at the object's own position and moves at 175.
        /// </summary>
        public void ThrownByPerson(SpriteEffects flip)
        {
            this.isActive = false;
            this.Destroy = true;
            this.solid = false;
            if (this.type != 209)
            {
                int spritesheet = objectAnimation.ObjectSheetNumber;
                if (this.fightscene.TheyLiveVisionOn)
                    ++spritesheet;
                if (flip == SpriteEffects.None)
                    this.fightscene.AddProjectile(this.position - new Vector2(0f, 0f), new Vector2(-175f, 0f), 1f, ProjectileType.thrownenemyobject, this.graphic, this.bounds, objectAnimation.Source, spritesheet, weight);
                else
                    this.fightscene.AddProjectile(this.position - new Vector2(0f, 0f), new Vector2(175f, 0f), 1f, ProjectileType.thrownenemyobject, this.graphic, this.bounds, objectAnimation.Source, spritesheet, weight);
            }
            else
            {
                if (flip == SpriteEffects.None)
                    fightscene.AddProjectile(position - new Vector2(0f, 0f), new Vector2(-175f, 0f), 1f, ProjectileType.thrownenemyobject, this.graphic, this.bounds, weight,luciteblockimage);
                else
                    fightscene.AddProjectile(position - new Vector2(0f, 0f), new Vector2(175f, 0f), 1f, ProjectileType.thrownenemyobject, this.graphic, this.bounds, weight, luciteblockimage);

            }
        }
        /// <summary>
        /// Does nothing while the object is inactive. holdframe is cleared every frame, so only a
        /// door state that pins a frame keeps it pinned.
        /// </summary>
        public void Update(GameTime gameTime)
        {

            if (!this.IsActive)
                return;
            this.holdframe = -1;
            if ((double)this.hang > 0.0)
                this.UpdateHanging(gameTime);
            float totalSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Both timers are clamped at zero so they cannot go negative. Their events fire after
            // the countdown, in the order timer1 then timer2.
            this.timer1 = (float)Math.Max(0.0, timer1 - totalSeconds);
            if (this.ReachedTimer1)
                this.Timer1Event();
            this.timer2 = (float)Math.Max(0.0, timer2 - totalSeconds);
            if (this.ReachedTimer2)
                this.Timer2Event();
            
            int alivepersons;
            float drawoffsety;
            int rand;
            int rand2;
            // A following object keeps a fixed offset from its holder and takes the holder's Y as
            // its depth, so it sorts together with the holder.
            if (this.followsperson)
            {
                this.position = this.heldbyperson.Position + this.drawfollowingpersonat;
                this.depth = this.heldbyperson.Position.Y;
            }
            else if (this.followsplayer)
            {
                // The depth is set a tiny amount away from the player's Y so the two never tie in
                // draw order. PositionZ is added so the object rises with the player's height. It
                // is turned off while the player is dead or down.
                this.depth = this.heldbyplayer.Position.Y - 0.0001f;
                this.position = this.heldbyplayer.Position + this.drawfollowingplayerat + new Vector2(0.0f, heldbyplayer.PositionZ);
                if (!this.heldbyplayer.IsAlive || this.heldbyplayer.IsDown)
                    this.IsActive = false;
                else
                    this.isActive = true;
            }
            else
            {
                if (this.isDoor)
                {
                    // Door cycle: closed, then opening, then open, then closing, then closed.
                    // opening is entered from UnlockDoor or OpenDoorToEnter. Each sound flag is
                    // cleared in the opposite resting state, so each opening or closing plays its
                    // sound only once.
                    switch (this.thisdoorstate)
                    {
                        case DoorState.closed:
                            this.holdframe = this.doorclosedframe;
                            this.doorclosesoundplayed = false;
                            break;
                        case DoorState.opening:
                            if (!this.dooropensoundplayed)
                            {
                                if (type == 101)
                                    Global.ScreenManager.PlaySound(Global.ScreenManager.electricdooropeningsound, 0.25f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                                else
                                    Global.ScreenManager.PlaySound(Global.ScreenManager.dooropeningsound, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
                                this.dooropensoundplayed = true;
                            }
                            // The door becomes open only when its animation actually reaches
                            // dooropenframe. It then stays open for 2 seconds.
                            if (this.sprite.FrameIndex != this.dooropenframe)
                                break;
                            this.thisdoorstate = DoorState.open;
                            this.openTime = 2f;
                            break;
                        case DoorState.open:
                            this.holdframe = this.dooropenframe;
                            this.dooropensoundplayed = false;
                            this.openTime = Math.Max(0.0f, openTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                            
                            // A door that stays open resets its 2-second timer instead of closing,
                            // so it never reaches closing from here.
                            if (this.openTime == 0.0f)
                            {
                                if (!this.doorstaysopen)
                                    this.thisdoorstate = DoorState.closing;
                                else
                                   this.openTime = 2f;
                                }
                            break;
                        case DoorState.closing:
                            
                            if (!this.doorclosesoundplayed)
                            {
                                // Only type 101 plays a sound on closing; other doors close
                                // silently.
                                if (type == 101)
                                    Global.ScreenManager.PlaySound(Global.ScreenManager.electricdooropeningsound, 0.25f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                                this.doorclosesoundplayed = true;
                            }
                            if (this.sprite.FrameIndex != this.doorclosedframe)
                                break;
                            this.thisdoorstate = DoorState.closed;
                            break;
                    }
                }
                // Moves 2.5 units per frame, not scaled by frame time. Once stopped it drifts 1.5
                // left and 0.2 up per frame. After passing X -1000 it wraps back to 3000.
                if (this.type == (int)ObjectType.Helicopter)
                {
                    if(!HelicopterStopped)
                        this.position.X -= 2.5f;
                    else
                    {
                        this.position.Y -= 0.2f;
                        this.position.X -= 1.5f;
                    }
                    if ((double)this.position.X < -1000.0)
                    {
                        this.position.X = 3000f;
                        alivepersons = 0;
                        foreach (Person person in fightscene.Persons)
                        {
                            if (person.IsAlive)
                                ++alivepersons;
                        }
                        // Three riders of type 67 are added on each wrap, but only while fewer
                        // than 75 persons are alive, which caps the population.
                        if (alivepersons < 75)
                        {
                            this.fightscene.AddHelicopterRider(this, 67, new Vector2(-55f, -15f));
                            this.fightscene.AddHelicopterRider(this, 67, new Vector2(-35f, -15f));
                            this.fightscene.AddHelicopterRider(this, 67, new Vector2(-15f, -15f));
                        }
                    }
                    // GetRandom returns an integer, so dividing by 100 truncates. A roll of 57,
                    // for example, gives an offset of 0. This gives a small vertical jitter that
                    // is chosen again every frame.
                    drawoffsety = this.fightscene.GetRandom() / 100;
                    this.drawoffset = new Vector2(0.0f, drawoffsety);
                }
                // Moves left by speed each frame and wraps from below -100 back to 3000.
                if (this.type == 177 || this.type == 178)
                {
                    this.position.X -= this.speed;
                    if ((double)this.position.X < -100.0)
                    {
                        this.position.X = 3000f;
                    }
                    drawoffsety = this.fightscene.GetRandom() / 100;
                    this.drawoffset = new Vector2(0.0f, drawoffsety);
                }
                if (this.type == 196)
                    this.UpdateKidnapperMotorcycle(gameTime);
                if (this.type == 199)
                    this.UpdateScrollingCrimsonShiv(gameTime);
                // The sound countdown runs only on frames where the sprite shows
                // soundtriggerframe. After a sound, the next trigger frame is chosen as a roll
                // modulo 3. The next delay is 2000, 3000 or 4000 ms, from a second roll modulo 3.
                if ((this.type == 197 || this.type == 198) && this.sprite.FrameIndex == this.soundtriggerframe)
                {
                    this.timeUntilNextSound -= (float)gameTime.ElapsedGameTime.Milliseconds;
                    if ((double)this.timeUntilNextSound <= 0.0)
                    {
                        this.timeUntilNextSound = 2000f;
                        this.PlayCowSound();
                        rand = this.fightscene.GetRandom();
                        
                        this.soundtriggerframe = rand % 3;
                        rand2 = this.fightscene.GetRandom();
                                                
                        rand2 %= 3;
                        this.timeUntilNextSound = (float)(2000 + rand2 * 1000);
                    }
                }
                // Objects that are not following a holder use their own Y as depth, so objects
                // lower on screen sort in front.
                this.depth = this.Position.Y;
            }
        }
        public void UpdateFinaleSky(GameTime gameTime)
        {
            // Alpha rises by 0.005 per call until it reaches 1; starting from 0, that takes 200
            // calls. The green is scaled by that alpha.
            if ((double)this.skyalpha < 1.0)
                this.skyalpha += 0.005f;
            this.color = Color.Green * this.skyalpha;
        }
        public void UpdateScrollingCrimsonShiv(GameTime gameTime)
        {
            // Locks the object's X to the draw position of layer 7 and keeps the linked object 110
            // to the right and 20 below it.
            this.position.X = this.fightscene.Layers[7].DrawX;
            this.controlsthisobject.Position = this.Position + new Vector2(110f, 20f);
            // Once the scene is completed for good and the object lands between X 130 and 141, all
            // auto-scroll and every layer stops scrolling. stoppedscroll makes sure this happens
            // only once.
            if (this.fightscene.PermanentlyCompleted && (double)this.position.X > 130.0 && ((double)this.position.X < 141.0 && !this.stoppedscroll))
            {
                this.stoppedscroll = true;
                this.fightscene.StopAutoScrollAnimations();
                foreach (Layer layer in fightscene.Layers)
                    layer.StopScrolling();
            }
        }
        public void UpdateKidnapperMotorcycle(GameTime gameTime)
        {
            float totalSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Moves by speed times direction times frame seconds. For example, speed 2 with
            // direction X 5 gives 10 units per second.
            this.position.X += this.speed * direction.X * totalSeconds;
            this.position.Y += this.speed * this.direction.Y * totalSeconds;
            // The motion stops when the vehicle leaves the min/max box. One exception: being right
            // of maxx is allowed while heading left, so a left drive can start from beyond maxx.
            if ((double)this.speed == 0.0 || ((double)this.position.X >= (double)this.minx && ((double)this.position.X <= (double)this.maxx || (double)this.direction.X <= 0.0) && ((double)this.position.Y >= (double)this.miny && (double)this.position.Y <= (double)this.maxy)))
                return;
            this.speed = 0.0f;
            this.direction = new Vector2(0.0f, 0.0f);
        }
        public void UpdateHanging(GameTime gameTime)
        {
            // Swing speed is the amplitude divided by 15, with a floor of 0.5; an amplitude of 30,
            // for example, gives 2.
            this.swingspeed = this.swingamount / 15f;
            if ((double)this.swingspeed < 0.5)
                this.swingspeed = 0.5f;
            // Hang swings around 200. At each end the amplitude shrinks by 7 and the direction
            // reverses. For example, with amplitude 30, hang climbs past 230, the amplitude drops
            // to 23, and hang swings back until it goes below 177.
            if ((double)this.swingdirection == 1.0)
            {
                this.hang += this.swingspeed;
                if ((double)this.hang <= 200.0 + (double)this.swingamount)
                    return;
                this.swingamount -= 7f;
                this.swingdirection = -1f;
                if ((double)this.swingspeed >= 0.0)
                    return;
                this.swingdirection = 0.0f;
                this.hang = 200f;
            }
            else
            {
                if ((double)this.swingdirection != -1.0)
                    return;
                this.hang -= this.swingspeed;
                if ((double)this.hang >= 200.0 - (double)this.swingamount)
                    return;
                this.swingamount -= 7f;
                this.swingdirection = 1f;
                if ((double)this.swingspeed >= 0.0)
                    return;
                this.swingdirection = 0.0f;
                this.hang = 200f;
            }
        }
        /// <summary>
        /// Does nothing unless the object is already hanging, because UpdateHanging only runs while
        /// hang is above 0.
        /// </summary>
        public void StartSwinging(float amount, float direction)
        {
            if ((double)this.hang <= 0.0)
                return;
            this.swingdirection = direction;
            this.swingspeed = 5f;
            this.swingamount = amount;
        }
        /// <summary>
        /// Restarts the sprite from frame 0 and turns the object on, without changing position or
        /// timers.
        /// </summary>
        public void Activate()
        {
            this.sprite.FrameIndex = 0;
            this.isActive = true;
        }

        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }

        /// <summary>
        /// Restarts a pooled instance in place: sprite frame and time go back to 0, and both timers
        /// return to their start values, so scheduled events replay from the beginning.
        /// </summary>
        public void ActivateWithPosition(Vector2 position)
        {
            this.position = position;
            this.sprite.FrameIndex = 0;
            this.sprite.time = 0f;
            this.isActive = true;
            timer1 = timer1startval;
            timer2 = timer2startval;
        }

        /// <summary>
        /// Also records the controlling Person, which type 117 needs so it can check whether that
        /// person is still alive.
        /// </summary>
        public void ActivateWithPositionAndPerson(Vector2 position, Person controlledbyperson)
        {
            this.heldbyperson = controlledbyperson;
            this.position = position;
            this.sprite.FrameIndex = 0;
            this.sprite.time = 0f;
            this.isActive = true;
            timer1 = timer1startval;
            timer2 = timer2startval;
        }
        /// <summary>
        /// Waits 15 s before riders respawn. From the sixth call onward, timer1 becomes 9999
        /// instead, which effectively stops further respawns through Timer1Event.
        /// </summary>
        public void Empty()
        {
            this.isEmpty = true;
            this.timer1 = 15f;
            ++this.respawncount;
            if (this.respawncount <= 5)
                return;
            this.timer1 = 9999f;
        }
        public void RespawnRiders()
        {
            fightscene.AddRider(this, 115, new Vector2(-55f, -15f));
            fightscene.AddRider(this, 115, new Vector2(-35f, -15f));
            fightscene.AddRider(this, 115, new Vector2(-15f, -15f));
            this.isEmpty = false;
        }
        /// <summary>
        /// Each wave adds three fighters at the first boundary's y plus 25. A fourth is added from
        /// iteration 6 onward and a fifth from iteration 11.
        /// </summary>
        public void RespawnSurvivalFighters()
        {
            fightscene.CurrentSurvivalIteration += 1;
            
            fightscene.AddSurvivalFighter(new Vector2(250f, (float)(fightscene.Boundaries[0].y + 25)));
            fightscene.AddSurvivalFighter(new Vector2(230f, (float)(fightscene.Boundaries[0].y + 25)));
            fightscene.AddSurvivalFighter(new Vector2(260f, (float)(fightscene.Boundaries[0].y + 25)));
            if (fightscene.CurrentSurvivalIteration > 5)
                fightscene.AddSurvivalFighter(new Vector2(270f, (float)(fightscene.Boundaries[0].y + 25)));
            if (fightscene.CurrentSurvivalIteration > 10)
                fightscene.AddSurvivalFighter(new Vector2(210f, (float)(fightscene.Boundaries[0].y + 25)));
            this.isEmpty = false;
        }
        public void Deactivate()
        {
            this.isActive = false;
        }
        /// <summary>
        /// Unlocking requires PlayerCanEnterDoor. It then spawns the entry icon, and starts opening
        /// if openwhenunlocked is set.
        /// </summary>
        public void UnlockDoor()
        {
            if (!PlayerCanEnterDoor)
                return;
            DoorIsLocked = false;
            AllowPlayerToEnterDoor();
            if (this.openwhenunlocked)
                this.thisdoorstate = DoorState.opening;
        }
        /// <summary>
        /// A door that stays open ignores this call, since its open state never times out.
        /// </summary>
        public void OpenDoorToEnter()
        {
            if (this.doorstaysopen)
                return;
            this.thisdoorstate = DoorState.opening;
        }

    }
}
