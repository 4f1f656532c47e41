/*
 * Creates and recycles the fight scene's runtime entities: survival-mode enemy waves, particles,
 * projectiles, loot, objects, traps, rain overlays and floating damage text. Most effects are
 * pooled. An AddPool method preallocates deactivated instances into a per-kind list, and for
 * particles and objects also into the shared particles or objects list the scene walks each frame.
 * The matching reuse method activates the first free entry in that kind list, so the pools must be
 * built before any reuse call or requests find empty lists and do nothing. Survival progress
 * compares a count of dead persons with a running threshold, wakes preplaced fighters in batches,
 * and starts a cutscene on the last iteration.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

using EasyStorage;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace TaskForce
{
    partial class FightScene : IDisposable
    {
        // Functions

        public void UpdateSurvivalEnemies()
        {
            // Counts every entry in persons whose IsAlive is false, not just the current wave, so
            // the total is compared against a cumulative threshold and is recomputed from scratch
            // each call.
            int deaths = 0;

            foreach(Person p in persons)
            {
                if (! p.IsAlive) deaths++;
            }

            // The threshold is cumulative. Suppose it starts at 5 and EnemiesAtSurvivalIteration
            // is {5, 8, 10} with three iterations. At 5 deaths, iteration 1 wakes Persons[5..12]
            // and the threshold becomes 13. At 13 deaths, iteration 2 wakes Persons[13..22] and
            // the threshold becomes 23. At 23 deaths the last-iteration branch runs.
            if (deaths >= enemiesuntilnextsurvivaliteration)
            {
                // On the last iteration no fighters are released; the death count stays at or
                // above the threshold on every later frame, so survivaldialogstarted is what keeps
                // StartCutScene from firing again.
                if (currentsurvivaliteration == survivaliterations-1)
                {
                    // Big Daddy time - allow scene-ending dialog to start and signal level to pause fighting logic to wait.
                    if (!survivaldialogstarted)
                    {
                        // Set before StartCutScene so the guard is already closed if the cutscene
                        // start leads back into this method.
                        survivaldialogstarted = true;

                        // camera doesn't lock for this version
                        CameraLocked = false;

                        StartCutScene();
                    }
                }
                else
                {
                    // Incremented before indexing EnemiesAtSurvivalIteration, so index 0 is never
                    // released here and the array needs survivaliterations entries.
                    currentsurvivaliteration++;

                    // The old threshold is used as the starting index. This relies on Persons
                    // holding each wave's fighters directly after the previous wave's, with the
                    // first wave occupying the indexes below the initial threshold.
                    ReleaseSurvivalFighters(enemiesuntilnextsurvivaliteration, EnemiesAtSurvivalIteration[currentsurvivaliteration]);

                    // Updated after the release so the next wave starts at the index just past the
                    // fighters woken now.
                    enemiesuntilnextsurvivaliteration += EnemiesAtSurvivalIteration[currentsurvivaliteration];
                }

            }
        }


        /// <summary>
        /// Wakes numtorelease consecutive entries of Persons, beginning at startingpoint, into the
        /// attack state. There is no bounds check, so startingpoint + numtorelease must not exceed
        /// Persons.Count or the list indexer throws ArgumentOutOfRangeException. A zero count wakes
        /// nobody.
        /// </summary>
        public void ReleaseSurvivalFighters(int startingpoint, int numtorelease)
        {
            int i = 0;

            // Use this to restart some dudes who are dead and non-existent as new replacements
            for (i = 0; i < numtorelease; i++)
            {
                // Only existing Person instances are reused; nothing is added to the list here.
                Persons[startingpoint + i].WakeUp(PersonState.attack,10);
            }
        }

        /// <summary>
        /// Spawns one new fighter at originatingposition for survival types 112 and 113, scaled to
        /// the current iteration. It returns without spawning when 50 or more persons are alive, or
        /// when the scene type has no spawn choice here.
        /// </summary>
        public void AddSurvivalFighter(Vector2 originatingposition)
        {
            int personspawntype = 0;

            // Pause spawning based on room for this addition in an individual round
            int personsalive = 0;
            
            // Counts living persons across the whole list, dormant wave fighters excluded only if
            // their IsAlive is false.
            foreach(Person per in persons)
            {
                if (per.IsAlive) personsalive++;
            }

            // Pause when the action on the screen is more than this at present (will have to fit in specific locations where objects can be)
            if (personsalive >= 50) return;


            // Select from list for spawn fighter types
            if (type == 112)
            {
                // The range of GetRandom is decided elsewhere. A value below 75 picks type 76 and
                // anything else picks 77, so the split between the two depends on that range.
                int d = GetRandom();

                if (d < 75) personspawntype = 76; // knifers
                else personspawntype = 77; // fencing knifers
            }
            else if (type == 113)
            {
                // Type 113 always spawns type 6, with no random choice.
                personspawntype = 6; // swordsmen
            }

            // Type 114 counts as survival in IsSurvivalLevel but has no entry above, so it and
            // every non-survival type stop here without spawning.
            if (personspawntype == 0) return;
            
            // Fresh allocation rather than a pooled fighter; each call grows Persons by one,
            // bounded only by the living-count cap above.
            Person p = new Person(level, this, originatingposition, personspawntype);
            Persons.Add(p);

            // Now do the upgrade
            float upgradelevel = 1.0f + (currentsurvivaliteration * 0.1f);

            // Toughness grows by 10% per iteration: iteration 0 gives 1.0 and iteration 3 gives
            // 1.3. The fighter is already in Persons before it is scaled.
            p.AdjustToughnessForSurvivalMode(upgradelevel);

            // Called after the toughness adjustment, so the fighter enters play with its upgraded
            // values.
            p.DropIntoSurvival();
        }


        

        /// <summary>
        /// Scene types 112, 113 and 114 are the survival scenes; AddPoolParticles also gives type
        /// 114 a splash pool.
        /// </summary>
        public bool IsSurvivalLevel()
        {
            if (type == 112 || type == 113 || type == 114 ) return true;
            return false;
        }


        /// <summary>
        /// Builds an unpooled particle and appends it to particles, so each call grows the list,
        /// unlike reuseParticleFromPool. It always returns true.
        /// </summary>
        public bool AddParticle(ParticleType type, Vector2 position, Vector2 direction, float speed, Color color, float lifespan, float fadeout)
        {
            Particle p = new Particle(level, this, position, direction, speed, type, color, lifespan, fadeout);
            particles.Add(p);
            
            return true;
        }

        /// <summary>
        /// Same as AddParticle, but the particle is bound to followingplayer through FollowPlayer
        /// before it is added.
        /// </summary>
        public bool AddTrackingParticle(ParticleType type, Vector2 position, Vector2 direction, float speed, Color color, float lifespan, float fadeout, Player followingplayer)
        {
            Particle p = new Particle(level, this, position, direction, speed, type, color, lifespan, fadeout);
            p.FollowPlayer(followingplayer);

            particles.Add(p);

            return true;
        }

        /// <summary>
        /// The overloads that take no player build the projectile with StrikeMethod.projectileany.
        /// This one and most others always return true. Only the player-limited overload further
        /// down can return false.
        /// </summary>
        public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, int weight)
        {
            // fuck arguments passed or whatever I'm just adding something that works now
            Projectile p = new Projectile(level, this, position, direction, speed, type, image, bounds,StrikeMethod.projectileany,weight);
            projectiles.Add(p);

            return true;
        }

        /// <summary>
        /// Same as the previous overload, but also hands over a preloaded texture along with the
        /// image name.
        /// </summary>
        public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, int weight, Texture2D imagetexture)
        {
            // fuck arguments passed or whatever I'm just adding something that works now
            Projectile p = new Projectile(level, this, position, direction, speed, type, image, bounds, StrikeMethod.projectileany, weight, imagetexture);
            projectiles.Add(p);

            return true;
        }


        /// <summary>
        /// Ties the projectile to createdbyplayer and uses the caller's strike method instead of
        /// the default.
        /// </summary>
        public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod thisstrikemethod, Player createdbyplayer, int weight)
        {
            Projectile p = new Projectile(createdbyplayer, level, this, position, direction, speed, type, image, bounds, thisstrikemethod,weight);
            projectiles.Add(p);

            return true;
        }

        /// <summary>
        /// Player-owned variant that also passes a preloaded texture.
        /// </summary>
        public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod thisstrikemethod, Player createdbyplayer, int weight, Texture2D imagetexture)
        {
            Projectile p = new Projectile(createdbyplayer, level, this, position, direction, speed, type, image, bounds, thisstrikemethod, weight, imagetexture);
            projectiles.Add(p);

            return true;
        }

        /// <summary>
        /// The only overload that can refuse. It first prunes destroyed entries from the player's
        /// ControlledProjectiles, then applies a cap by projectile type. If allowed, it creates a
        /// player-owned projectile, registers it in the scene list and passes it to
        /// AddToProjectileList. No weight is passed here, unlike the other overloads.
        /// </summary>
        public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, Player createdbyplayer, int weight)
        {
            // Cleanup old projectiles no longer on the map, up to the player to manage how many they have under their control (bees, elements, pixie dust type stuff )
            int i = 0;
            Projectile p;

            for (i = 0; i < createdbyplayer.ControlledProjectiles.Count; i++)
            {
                p = createdbyplayer.ControlledProjectiles[i];

                // The i-- after RemoveAt keeps the index on the element that shifted into the
                // removed slot, so consecutive destroyed entries are not skipped.
                if (p.Destroy == true) createdbyplayer.ControlledProjectiles.RemoveAt(i--);

            }

            // allow up to 20 bees only
            if (type == ProjectileType.bee)
            {
                // The check counts every controlled projectile, not only bees, and refuses only
                // when more than 20 remain after pruning.
                if (createdbyplayer.ControlledProjectiles.Count > 20) return false;
            }

            if (type == ProjectileType.pixie)
            {
                // The pixie cap grows with the player's uniqueattributevalue. A value of 2 gives a
                // maximum of 6, so the seventh pixie is refused once 6 controlled projectiles
                // exist. Other projectile types count toward it too.
                int maxcount = 4 + createdbyplayer.uniqueattributevalue;

                if (createdbyplayer.ControlledProjectiles.Count >= maxcount) return false;
            }

            Projectile p2 = new Projectile(createdbyplayer, level, this, position, direction, speed, type, image, bounds, StrikeMethod.projectileany);
            projectiles.Add(p2);

            createdbyplayer.AddToProjectileList(p2);
            return true;

        }

        /// <summary>
        /// Registers an already constructed projectile as it is; the caller owns its setup.
        /// </summary>
        public bool AddProjectile(Projectile thisprojectile)
        {
            projectiles.Add(thisprojectile);

            return true;
        }

        /// <summary>
        /// The source rectangle and spritesheet index select a frame on a sheet. The projectile is
        /// player-owned, with the caller's strike method.
        /// </summary>
        public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, Rectangle source, int spritesheet, StrikeMethod thisstrikemethod, Player createdbyplayer, int weight)
        {
            Projectile p = new Projectile(createdbyplayer, level, this, position, direction, speed, type, image, bounds, source, spritesheet, thisstrikemethod,weight);
            projectiles.Add(p);

            return true;
        }

        /// <summary>
        /// Sprite-sheet variant without an owning player, using the default strike method.
        /// </summary>
        public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, Rectangle source, int spritesheet, int weight)
        {
            Projectile p = new Projectile(level, this, position, direction, speed, type, image, bounds, source, spritesheet, StrikeMethod.projectileany,weight);
            projectiles.Add(p);

            return true;
        }


        /// <summary>
        /// Unlike AddProjectile, this returns the created projectile so the caller can keep a
        /// reference to it after it is added.
        /// </summary>
        public Projectile AddMotorcycle(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds)
        {
            Projectile p = new Projectile(level, this, position, direction, speed, type, image, bounds,StrikeMethod.projectileany);
            projectiles.Add(p);
            return p;
        }

        /// <summary>
        /// Scene types 5 and 116 drop no loot at all. Otherwise the first free pooled loot item is
        /// activated with subType 8. If no entry in loot is free, nothing drops.
        /// </summary>
        public void AddLoot(Vector2 position, int loottype, float direction, int persontype)
        {
            // Never drop coins in user levels, except this one! <3
            if (type == 5 || type == 116) return;

            // so many exceptions oh the laziness
            reuseLootFromPool(position, loottype, direction, persontype, 8);

        }

        /// <summary>
        /// Same rules as the overload above, with the caller choosing subType.
        /// </summary>
        public void AddLoot(Vector2 position, int loottype, float direction, int persontype, int subType)
        {
            // Never drop coins in user levels, except this one! <3
            if (type == 5 || type == 116) return;

            // so many exceptions oh the laziness
            reuseLootFromPool(position, loottype, direction, persontype, subType);
        }

        /// <summary>
        /// Always allocates a new object. The 27 goes into the constructor slot that
        /// AddDoorToNewLevel uses for the target level. When held by a person, the object is
        /// attached at offset (0, -5) and the person's HeldObject is set, so each references the
        /// other. heldbyplayer is only forwarded to the constructor.
        /// </summary>
        public void AddObject(Vector2 position, int type, Player heldbyplayer, Person heldbyperson)
        {
            // 27 is aura variation 2
            Object o = new Object(level, this, position, type, heldbyplayer, heldbyperson, 27, 0, false);
            objects.Add(o);
            if (heldbyperson != null)
            {
                o.PersonHold(heldbyperson, 0, -5);
                heldbyperson.HeldObject = o;
            }
        }

        public void AddObject(Vector2 position, int type)
        {
            // Convenience form for a free-standing object held by no one.
            AddObject(position, type, null, null);
        }
  

        public void AddDoorToNewLevel(Vector2 position, int type, int newlevelnumber, int pointstolevelentrypoint = 0, bool startsLocked = false)
        {
            // The door carries its target level number, entry point index and locked flag in the
            // constructor's last three arguments.
            Object o = new Object(level, this, position, type, null, null, newlevelnumber, pointstolevelentrypoint, startsLocked);
            objects.Add(o);
        }

        public void AddOutline(Vector2 position, int type, int newlevelnumber)
        {
            // newlevelnumber == 1 when also passing vertical = true to use the 2nd gfx variable as an alternate for the vertical boss door
            Object o = new Object(level, this, position, type, null, null, newlevelnumber, 0, false);
            // Uses the door constructor with entry point 0 and unlocked, so newlevelnumber only
            // acts as the graphics variant flag described above.
            objects.Add(o);
        }


        public void AddTrap(Vector2 position, TrapType type, bool playsound)
        {
            // Traps are never pooled; each call appends a new Trap to traps.
            Trap o = new Trap(level, this, position, type, playsound);
            traps.Add(o);
        }

        public void AddTrap(Vector2 position, TrapType type)
        {
            Trap o = new Trap(level, this, position, type);
            traps.Add(o);
        }

        /// <summary>
        /// Tiles rain over the level in 32-pixel cells. Columns start at x = -16 and continue while
        /// x is below rainsheetwidth + 32. Each column gets pairs of foreground drops down to the
        /// visible height, then wet-ground background pieces starting 36 below the first boundary's
        /// y. rainright records where the tiling stopped.
        /// </summary>
        public void AddRain(int rainsheetwidth)
        {
            // Add foreground and background rain effects in 32 pixel grid overlay types for the entire rain sheet size, so player can see properly
            // Edit: forget it, not efficient to do with a 64x64 rain sheet - but let's use what we've got for buildings not ready to get more effects
            // Edit: going ahead and doing it, adding an extra wet sheen at mid-levels as a background to make the 64x64 rain silhouettes display properly, we'll use the extra as walls/ceilings probably - they're semi-transparent triangles anyway
            ForegroundObject foreroundrain;
            BackgroundObject backroundrain;
            float realx = -16;
            float realy = -16;


            // Add a bit of wetmud on the floor too
            float realwetmudy = Boundaries[0].y + 36;

            // Add the raindrops
            while (realx < rainsheetwidth + 32)
            {
                // The visible height in world units is viewport.Height / level.FreeZoom. A
                // 480-pixel viewport at zoom 2 gives 240, so rows run while realy < 272: y = -16,
                // 16, ... 240, which is nine rows per column.
                while (realy < (viewport.Height/level.FreeZoom)+32)
                {
                    // The drops of rain
                    foreroundrain = new ForegroundObject(level, this, new Vector2(realx, realy), 1); // 1 = rain.png selection
                    foregroundobjects.Add(foreroundrain);

                    // The drops of rain
                    foreroundrain = new ForegroundObject(level, this, new Vector2(realx + 16, realy + 16 - GetRandom() / 5), 1); // 1 = rain.png selection
                    // The second drop in each cell sits half a cell right and down, then is lifted
                    // by GetRandom() / 5 so the drops do not line up on a grid.
                    foregroundobjects.Add(foreroundrain);

                    realy += 32;
                    // realx also moves by one per row, so each column's later rows and its wet
                    // spots start slightly right of where the column began.
                    realx += 1;
                }

                // Runs only while the wet-ground row is above the visible bottom; if the first
                // boundary is lower than that, a column gets no wet spots.
                while(realwetmudy < (viewport.Height/level.FreeZoom)+32)
                {
                    // And the wet spots in the darkness to make the ground visible
                    backroundrain = new BackgroundObject(level, this, new Vector2(realx, realwetmudy), 1); // 1 = rain.png selection
                    backgroundobjects.Add(backroundrain);

                    backroundrain = new BackgroundObject(level, this, new Vector2(realx + 16, realwetmudy + 16 - GetRandom() / 5), 1); // 1 = rain.png selection
                    realwetmudy += 32;
                }

                // Both vertical counters are reset so the next column starts again at the top and
                // at the ground line.
                realwetmudy = Boundaries[0].y + 36;
                realy = -16;
                realx += 32;
            }

            // Measured after the final += 32, so rainright is the first x past the last column,
            // minus half a cell.
            rainright = realx - 16;


        }

        /// <summary>
        /// Every floating label comes from the fixed 20-entry pool; when all are showing, the label
        /// is silently dropped.
        /// </summary>
        public void AddDamagePoints(Vector2 position, int points)
        {
            // So many optional colors and things to add onto the pooled items
            reuseDamagePointsFromPool(position, points, "", Color.Yellow);
        }

        public void AddHealthPoints(Vector2 position, int points)
        {
            // Healing uses a "+" prefix and lime so it reads differently from yellow damage.
            reuseDamagePointsFromPool(position, points, "+", Color.Lime);
        }

        public void AddHealthDrainPoints(Vector2 position, int points)
        {
            // Probably not necessary but might use it somewhere in case of special enemy/item attacks
            reuseDamagePointsFromPool(position, points, "", Color.Red);
        }

        public void AddMissMessage(Vector2 position)
        {
            // THIS IS ULTRA UGLY STILL TOO LAZY
            reuseDamagePointsFromPool(position, -999999, "MISS!", Color.Yellow); // -999,999 = code for ability to use text instead of numbers
        }

        public void AddBlockedMessage(Vector2 position)
        {
            // THIS IS ULTRA UGLY STILL TOO LAZY
            reuseDamagePointsFromPool(position, -999999, "BLOCKED!", Color.Yellow);
        }

        public void AddPlayerBlockedMessage(Vector2 position)
        {
            // THIS IS ULTRA UGLY STILL TOO LAZY
            reuseDamagePointsFromPool(position, -999999, "BLOCKED!", Color.Red);
        }

        public void AddPlayerDuckedMessage(Vector2 position)
        {
            // THIS IS ULTRA UGLY STILL TOO LAZY
            reuseDamagePointsFromPool(position, -999999, "DUCKED!", Color.Red);
        }

        public void AddTooHeavyMessage(Vector2 position)
        {
            // THIS IS ULTRA UGLY STILL TOO LAZY
            reuseDamagePointsFromPool(position, -999999, "TOO HEAVY!", Color.Yellow);
        }

        /// <summary>
        /// While theylivevisionon is set, only pure white text is switched to lime; every other
        /// colour passes through unchanged.
        /// </summary>
        public void AddOverheadMessage(Vector2 position, string texttodisplay, Color textcolor)
        {
            // THIS IS ULTRA UGLY STILL TOO LAZY
            if (theylivevisionon && textcolor == Color.White) textcolor = Color.Lime;

            reuseDamagePointsFromPool(position, -999999, texttodisplay, textcolor);
        }

        /// <summary>
        /// Preallocates 20 inactive damage labels. Nothing grows this pool later, so it caps how
        /// many labels can be on screen at once. Calling it again adds another 20.
        /// </summary>
        public void AddPoolDamagePoints()
        {
            DamagePoints p;
            int i = 0;

            for (i=0;i<20;i++)
            {
                p = new DamagePoints(level, this, new Vector2(0, 0), -999999, "", Color.Red); // Lazy
                p.IsPooled = true;
                p.Deactivate();

                damagepoints.Add(p);

            }
        }

        /// <summary>
        /// First-fit linear scan. It activates only the first inactive label, and does nothing if
        /// all are active or the pool was never built.
        /// </summary>
        public void reuseDamagePointsFromPool(Vector2 position, int points, string message, Color textcolor)
        {
            for (int i = 0; i < damagepoints.Count; i++)
            {
                if (!damagepoints[i].IsActive)
                {
                    damagepoints[i].Activate(position, points, message, textcolor);
                    break;
                }
            }

        }


        /// <summary>
        /// Preallocates 30 inactive loot items that reuseLootFromPool hands out. The pool is never
        /// grown, so at most 30 pooled drops can be alive together.
        /// </summary>
        public void AddPoolLoot()
        {
            Loot loot1;
            int i = 0;

            for (i = 0; i < 30; i++)
            {
                loot1 = new Loot(level, this, new Vector2(0, 0), 0, 89, 1, 8); // gp
                loot1.IsPooled = true;
                loot1.Deactivate();

                loot.Add(loot1);

            }
        }

        /// <summary>
        /// Free loot is detected with IsAlive, whereas the other pools test IsActive. An item
        /// becomes reusable only once it is no longer alive.
        /// </summary>
        public void reuseLootFromPool(Vector2 position, int loottype, float direction, int persontype, int subType)
        {
            for (int i = 0; i < loot.Count; i++)
            {
                if (!loot[i].IsAlive)
                {
                    loot[i].Activate(position, loottype, direction, persontype, subType);
                    break;
                }
            }
        }


        /// <summary>
        /// Builds one pool per particle kind, sized by scene type and unlocks. Each particle goes
        /// into its kind list, which reuseParticleFromPool scans, and into the shared particles
        /// list that holds all particles. The per-kind current index counters are reset to 0, but
        /// reuseParticleFromPool does not read them.
        /// </summary>
        public void AddPoolParticles()
        {
            Particle p;
            int i;

            // Add splash particle limit
            int maxsize = 10;

            // Splash particles get 100 slots only in the listed scene types. Elsewhere the pool is
            // empty and splash requests do nothing.
            if (type == 9 || type == 10 || type == 16 || type == 48 || type == 114 || type == 77 || type == 116) maxsize = 100;
            else maxsize = 0;

            for (i = 0; i < maxsize; i++)
            {
                p = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1f, ParticleType.splash, Color.White * 0.5f, .4f, 0.2f);
                p.IsPooled = true;
                p.Deactivate();

                particlessplash.Add(p);

                particles.Add(p);

            }

            currentsplashparticleinpool = 0;

            // Add confetti limit
            if (Global.playerglobals[0].CharactersUnlocked[15] == 1 || Global.DebugMode) maxsize = 300;
            else maxsize = 0;

            for (i = 0; i < maxsize; i++)
            {
                p = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1f, ParticleType.confetti, Color.White, 1f, 1f);
                p.IsPooled = true;
                p.Deactivate();

                particlesconfetti.Add(p);

                particles.Add(p);
            }

            currentconfettiparticleinpool = 0;

            // Add collect flakes
            maxsize = 10;

            for (i = 0; i < maxsize; i++)
            {
                p = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1f, ParticleType.collectburst1, Color.White, 1f, 1f);
                p.IsPooled = true;
                p.Deactivate();

                particlescollectburst1.Add(p);

                particles.Add(p);
            }

            currentcollectburst1particleinpool = 0;

            // Dust1 particles
            maxsize = 10;

            for (i = 0; i < maxsize; i++)
            {
                p = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1f, ParticleType.dust1, Color.White, 1f, 1f);
                p.IsPooled = true;
                p.Deactivate();

                particlesdust1.Add(p);

                particles.Add(p);
            }


            currentdust1particleinpool = 0;


            // Dust3 particles
            maxsize = 20;

            for (i = 0; i < maxsize; i++)
            {
                p = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1f, ParticleType.dust3, Color.White, 1f, 1f);
                p.IsPooled = true;
                p.Deactivate();

                particlesdust3.Add(p);

                particles.Add(p);
            }


            currentdust3particleinpool = 0;


            // Smoke particles
            maxsize = 100;

            // The smoke pool starts at 100 and the extras add up. Type 29 gets +80 snow, +100 fire
            // and +100 wreckage, for 380. Type 26 gets +200 pixie dust and +100 wreckage, for 400.
            if (type == 77 || type == 29) maxsize += 80; // snow
            if (type == 29 || type == 171) maxsize += 100; // fire/cinders
            if (type == 26) maxsize += 200; // pixie dust
            if (type == 82) maxsize += 100; // fireworks
            if (type == 58 || type == 16 || type == 2 || type == 20 || type == 26 || type == 167 || type == 168 || type == 51 || type == 33 || type == 29 || type == 39 || type == 38) maxsize += 100; // ship explosion wreckage smoke
            
            for (i = 0; i < maxsize; i++)
            {
                p = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1f, ParticleType.smoke, Color.White, 1f, 1f);
                p.IsPooled = true;
                p.Deactivate();

                particlessmoke.Add(p);

                particles.Add(p);
            }

            currentsmokeparticleinpool = 0;

        }

        /// <summary>
        /// Dispatches on ptype to the matching pool and activates its first inactive particle. It
        /// shows nothing when that pool is full or empty, or when ptype has no case in the switch.
        /// The caller's colour, lifespan and fadeout replace the values the particle was pooled
        /// with.
        /// </summary>
        public void reuseParticleFromPool(ParticleType ptype, Vector2 position, Vector2 direction, float speed, Color color, float lifespan, float fadeout)
        {
            int i = 0;

            switch (ptype)
            {
                case ParticleType.splash:

                    for (i = 0; i < particlessplash.Count; i++)
                    {
                        if (! particlessplash[i].IsActive)
                        {
                            particlessplash[i].Activate ( position, direction, speed, color, lifespan, fadeout);

                            break;
                        }
                    }

                    break;
                case ParticleType.confetti:

                    for (i = 0; i < particlesconfetti.Count; i++)
                    {
                        if (! particlesconfetti[i].IsActive)
                        {
                            particlesconfetti[i].Activate(position, direction, speed, color, lifespan, fadeout);

                            break;
                        }
                    }
                    break;

                case ParticleType.collectburst1:

                    for (i = 0; i < particlescollectburst1.Count; i++)
                    {
                        if (! particlescollectburst1[i].IsActive)
                        {
                            particlescollectburst1[i].Activate(position, direction, speed, color, lifespan, fadeout);

                            break;
                        }
                    }
                    break;

                case ParticleType.dust1:

                    for (i = 0; i < particlesdust1.Count; i++)
                    {
                        if (! particlesdust1[i].IsActive)
                        {
                            particlesdust1[i].Activate(position, direction, speed, color, lifespan, fadeout);

                            break;
                        }
                    }
                    break;

                case ParticleType.dust3:

                    for (i = 0; i < particlesdust3.Count; i++)
                    {
                        if (! particlesdust3[i].IsActive)
                        {
                            particlesdust3[i].Activate(position, direction, speed, color, lifespan, fadeout);

                            break;
                        }
                    }
                    break;

                case ParticleType.smoke:

                    for (i = 0; i < particlessmoke.Count; i++)
                    {
                        if (! particlessmoke[i].IsActive)
                        {
                            particlessmoke[i].Activate(position, direction, speed, color, lifespan, fadeout);

                            break;
                        }
                    }
                    break;

            }


        }

        /// <summary>
        /// Builds the object pools. The first loop creates 10 each of six effect kinds. Cat
        /// outlines are created only for type 9, and blood sprays are 4 each with a depth offset.
        /// Explosions get 10, and laser and smoke trails get 200 each only in types 148 and 149.
        /// Every object goes into its kind list and into objects.
        /// </summary>
        public void AddPoolObjects()
        {
            Object o;
            int i;
            int maxsize = 10;


            // This loop uses a literal 10 rather than maxsize, giving 60 objects across the six
            // kinds.
            for (i = 0;i < 10;i++)
            {
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.kickoutlineredflip, null, null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsenemykickoutlineredflip.Add(o);

                objects.Add(o);

                // right version
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.kickoutlinered, null, null,0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsenemykickoutlinered.Add(o);

                objects.Add(o);

                // right version
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.startrailyellow, null, null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsenemystartrailyellow.Add(o);

                objects.Add(o);

                // right version
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.startrailyellowflip, null, null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsenemystartrailyellowflip.Add(o);

                objects.Add(o);

                // lovedots version
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.lovedots, null, null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsenemylovedots.Add(o);

                objects.Add(o);

                // kickstrike version
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.bloodsplatter, null, null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsbloodsplatter.Add(o);

                objects.Add(o);

            }



            if (type == 9 ) maxsize = 4;
            else maxsize = 0;

            // For any type other than 9 both cat outline lists stay empty, so cat outline requests
            // find no free slot.
            for (i = 0;i < maxsize ; i++)
            {
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.catoutline, null,null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsenemycatoutline.Add(o);

                objects.Add(o);

                // right version
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.catoutlineflip, null,null,0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsenemycatoutlineflip.Add(o);

                objects.Add(o);

            }

            maxsize = 4;

            for (i = 0; i < maxsize; i++)
            {
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.bloodsprayleft1, null, null,0, 0, false);
                o.IsPooled = true;
                o.depthoffset = 80f; // bloodsplat must appear on top
                o.Deactivate();

                objectsbloodleft.Add(o);

                objects.Add(o);

                // right flip version
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.bloodsprayright1, null, null, 0, 0, false);
                o.IsPooled = true;
                o.depthoffset = 80f; // bloodsplat must appear on top
                o.Deactivate();

                objectsbloodright.Add(o);

                objects.Add(o);

            }



            maxsize = 10;


            for (i = 0; i < maxsize; i++)
            {
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.explosion, null, null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsexplosion.Add(o);

                objects.Add(o);

            }

            // lasertrail and smoketrail
            if (type == 148 || type == 149) maxsize = 200; else maxsize = 0;

            // Each pass adds one laser trail and one smoke trail, so types 148 and 149 get 400
            // trail objects in total.
            for (i = 0; i < maxsize; i++)
            {
                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.lasertrail, null, null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsenemylasertrail.Add(o);

                objects.Add(o);

                o = new Object(level, this, new Vector2(0, 0), (int)ObjectType.smoketrail, null, null, 0, 0, false);
                o.IsPooled = true;
                o.Deactivate();

                objectsenemysmoketrail.Add(o);

                objects.Add(o);

            }


            // initialize to beginning of pool, starting every level this way
            currentenemycatoutlineobjectinpool = 0;
            // reuseObjectFromPool always scans from index 0 and does not read these counters.
            currentenemycatoutlineflipobjectinpool = 0;
            currentenemylasertrailobjectinpool = 0;
            currentenemysmoketrailobjectinpool = 0;
            currentenemykickoutlineredflipobjectinpool = 0;
            currentenemykickoutlineredobjectinpool = 0;
            currentenemystartrailyellowobjectinpool = 0;
            currentenemystartrailyellowflipobjectinpool = 0;
            currentenemylovedotsobjectinpool = 0;
            currentbloodobjectleftinpool = 0;
            currentbloodobjectrightinpool = 0;
            currentexplosionobjectinpool = 0;
        }


        /// <summary>
        /// Dispatches on otype to the matching pool and activates its first inactive object, doing
        /// nothing when the pool is full or empty. flip is applied only to laser trails, smoke
        /// trails, blood splatter and explosions. optionalperson is used only for lovedots.
        /// </summary>
        public void reuseObjectFromPool(ObjectType otype, Vector2 position, bool flip, Person optionalperson = null)
        {
            int i = 0;

            switch (otype)
            {
                case ObjectType.kickoutlineredflip:

                    for (i = 0; i < objectsenemykickoutlineredflip.Count; i++)
                    {
                        if (!objectsenemykickoutlineredflip[i].IsActive)
                        {
                            objectsenemykickoutlineredflip[i].ActivateWithPosition(position);
                            break;
                        }
                    }

                    break;

                case ObjectType.kickoutlinered:

                    for (i = 0; i < objectsenemykickoutlinered.Count; i++)
                    {
                        if (!objectsenemykickoutlinered[i].IsActive)
                        {
                            objectsenemykickoutlinered[i].ActivateWithPosition(position);
                            break;
                        }
                    }

                    break;

                case ObjectType.startrailyellow:

                    for (i = 0; i < objectsenemystartrailyellow.Count; i++)
                    {
                        if (!objectsenemystartrailyellow[i].IsActive)
                        {
                            objectsenemystartrailyellow[i].ActivateWithPosition(position);
                            break;
                        }
                    }

                    break;

                case ObjectType.startrailyellowflip:

                    for (i = 0; i < objectsenemystartrailyellowflip.Count; i++)
                    {
                        if (!objectsenemystartrailyellowflip[i].IsActive)
                        {
                            objectsenemystartrailyellowflip[i].ActivateWithPosition(position);
                            break;
                        }
                    }

                    break;

                case ObjectType.lovedots:

                    for (i = 0; i < objectsenemylovedots.Count; i++)
                    {
                        if (!objectsenemylovedots[i].IsActive)
                        {
                            // Lovedots are bound to optionalperson as well as positioned; with the
                            // default null no person is passed.
                            objectsenemylovedots[i].ActivateWithPositionAndPerson(position,optionalperson);
                            break;
                        }
                    }

                    break;

                case ObjectType.catoutline:

                    for (i = 0; i < objectsenemycatoutline.Count; i++)
                    {
                        if (!objectsenemycatoutline[i].IsActive)
                        {
                            objectsenemycatoutline[i].ActivateWithPosition(position);
                            break;
                        }
                    }

                    break;

                case ObjectType.catoutlineflip:

                    for (i = 0; i < objectsenemycatoutlineflip.Count; i++)
                    {
                        if (!objectsenemycatoutlineflip[i].IsActive)
                        {
                            objectsenemycatoutlineflip[i].ActivateWithPosition(position);
                            break;
                        }
                    }

                    break;

                case ObjectType.lasertrail:

                    for (i = 0; i < objectsenemylasertrail.Count; i++)
                    {
                        if (!objectsenemylasertrail[i].IsActive)
                        {
                            objectsenemylasertrail[i].ActivateWithPosition(position);

                            // The orientation is written in both directions on every reuse,
                            // because a pooled object would otherwise keep the flip left by its
                            // previous use.
                            if (flip) objectsenemylasertrail[i].flip = SpriteEffects.FlipHorizontally;
                            else objectsenemylasertrail[i].flip = SpriteEffects.None;

                            break;
                        }
                    }

                    break;

                case ObjectType.smoketrail:

                    for (i = 0; i < objectsenemysmoketrail.Count; i++)
                    {
                        if (!objectsenemysmoketrail[i].IsActive)
                        {
                            objectsenemysmoketrail[i].ActivateWithPosition(position);

                            if (flip) objectsenemysmoketrail[i].flip = SpriteEffects.FlipHorizontally;
                            else objectsenemysmoketrail[i].flip = SpriteEffects.None;

                            break;
                        }
                    }

                    break;

                case ObjectType.bloodsprayleft1:

                    for (i = 0; i < objectsbloodleft.Count; i++)
                    {
                        if (!objectsbloodleft[i].IsActive)
                        {
                            objectsbloodleft[i].ActivateWithPosition(position);
                            break;
                        }
                    }

                    break;

                case ObjectType.bloodsprayright1:

                    for (i = 0; i < objectsbloodright.Count; i++)
                    {
                        if (!objectsbloodright[i].IsActive)
                        {
                            objectsbloodright[i].ActivateWithPosition(position);
                            break;
                        }
                    }

                    break;

                case ObjectType.bloodsplatter:

                    i = 0;

                    while (i < objectsbloodsplatter.Count)
                    {
                        objectsbloodsplatter[i].ActivateWithPosition(position);

                        if (flip) objectsbloodsplatter[i].flip = SpriteEffects.FlipHorizontally;
                        else objectsbloodsplatter[i].flip = SpriteEffects.None;

                        break;
                    }

                    break;

                case ObjectType.explosion:


                    for (i = 0; i < objectsexplosion.Count; i++)
                    {
                        if (!objectsexplosion[i].IsActive)
                        {
                            objectsexplosion[i].ActivateWithPosition(position);

                            // As with the trails, each reused explosion has its flip set
                            // explicitly, so the previous use's orientation never carries over.
                            if (flip) objectsexplosion[i].flip = SpriteEffects.FlipHorizontally;
                            else objectsexplosion[i].flip = SpriteEffects.None;

                            break;
                        }
                    }

                    break;

            }


        }

        

       
    }
}
