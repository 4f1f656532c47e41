/*
 * Preallocates the fight scene's reusable projectiles, traps and particles, and hands them out
 * again when something needs to fire, burn or burst. The Add methods run once per scene setup:
 * they read the scene's `type` to decide how many objects of each kind to build. Each object is
 * created dormant, flagged as pooled, and added both to its own typed list and to the shared
 * `projectiles`, `traps` or `particles` list. The reuse methods then search only the typed list
 * and reactivate a free entry with a new position and direction. The file also purges dead persons
 * that are far off screen and stamps persons and objects with their list index once loading is
 * done.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
namespace TaskForce
{
    partial class FightScene : IDisposable
    {
        #region object pools
        /// <summary>
        /// Fills every projectile pool the current scene `type` can use, one block per projectile
        /// kind. Each block sets a count (usually 0 unless `type` matches), resets that kind's
        /// cursor, and picks the type, strike method, speed and bounds. It then builds that many
        /// dormant projectiles. The variables are reused from block to block, so each block must
        /// set every value its constructor call depends on. Calling this method again appends a
        /// second batch to every list instead of replacing the first.
        /// </summary>
        public void AddPoolProjectiles()
        {
            Projectile p;
            int i;
            int amounttoadd = 0;
            ProjectileType projectiletype = ProjectileType.laser45;
            float projectilespeed = 25f;
            Rectangle bounds = new Rectangle(0, 0, 5, 5);
            StrikeMethod strikemethod;
            // `endhit` is set only here and at the type-29 check below, and is never changed
            // again. It is passed to every pool this call builds, so type 29 gives 20 to all its
            // projectiles, and any other type gives 10.
            int endhit = 10;
            // Types 29 and 56 get 20 laser45 projectiles. For every other type the loop below runs
            // zero times, and the laser45 list is left as it was.
            if (type == 29 || type == 56)
                amounttoadd = 20;
            else
                amounttoadd = 0;
            if (type == 29)
                endhit = 20;
            // Each pool has its own cursor field, and it is set back to 0 whether or not any
            // objects are added.
            currentlaser45inpool = 0;
            projectiletype = ProjectileType.laser45;
            strikemethod = StrikeMethod.projectileany;
            for (i = 0; i < amounttoadd; i++)
            {
                // Position and direction start as zero vectors because they are only placeholders.
                // The reuse method supplies real values through ActivateWithPositionAndDirection
                // when the projectile is taken from the pool.
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                // The object is flagged as pooled and then deactivated, so it starts out not
                // alive. This is what makes the `!IsAlive` search in reuseProjectileFromPool treat
                // it as free.
                p.IsPooled = true;
                p.Deactivate();
                laser45projectiles.Add(p);
                // The same instance goes into the typed list, which the reuse search uses, and
                // into the shared `projectiles` list. The two lists therefore share references.
                projectiles.Add(p);
            }
            // Bullets are the only pool with a fixed count: 20 are built for every scene type,
            // even scenes that fire none.
            amounttoadd = 20;
            currentbulletinpool = 0;
            projectiletype = ProjectileType.bullet;
            strikemethod = StrikeMethod.bullet;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 2, 2);
            // Scene types 149 and 148 get larger (5x5) and faster (35) bullets than the 2x2,
            // speed-1 default.
            if (type == 149 || type == 148)
            {
                bounds = new Rectangle(0, 0, 5, 5);
                projectilespeed = 35f;
            }
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                // For types 149 and 148 only, each bullet is also given 15 allowed hits. This is
                // set per instance after it is constructed.
                if (type == 149 || type == 148)
                    p.SetHitsAllowed(15);
                bulletprojectiles.Add(p);
                projectiles.Add(p);
            }
            // Friendkiller bullets are pooled only for type 77. They share the bullet strike
            // method but use their own list.
            if (type == 77)
                amounttoadd = 20;
            else
                amounttoadd = 0;
            currentfriendkillerbulletprojectilesinpool = 0;
            projectiletype = ProjectileType.friendkillerbullet;
            strikemethod = StrikeMethod.bullet;
            projectilespeed = 35f;
            bounds = new Rectangle(0, 0, 5, 5);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                friendkillerbulletprojectiles.Add(p);
                projectiles.Add(p);
            }
            // Ninja stars are pooled for eleven scene types. This is the widest condition of any
            // projectile pool in this method.
            if (type == 160 || type == 56 || type == 161 || type == 159 || type == 146 || type == 117 || type == 147 || type == 119 || type == 114 || type == 13 || type == 26)
                amounttoadd = 20;
            else
                amounttoadd = 0;
            currentninjastarinpool = 0;
            projectiletype = ProjectileType.ninjastar;
            strikemethod = StrikeMethod.ninjastar;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 16, 16);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                ninjastarprojectiles.Add(p);
                projectiles.Add(p);
            }
            // Type 82 is the only scene with ninjastar2 projectiles. The 35 given here is only an
            // initial speed, because reuse overwrites Speed with the caller's value.
            if (type == 82)
                amounttoadd = 20;
            else
                amounttoadd = 0;
            currentninjastar2inpool = 0;
            projectiletype = ProjectileType.ninjastar2;
            strikemethod = StrikeMethod.ninjastar;
            projectilespeed = 35f;
            bounds = new Rectangle(0, 0, 2, 2);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                ninjastar2projectiles.Add(p);
                projectiles.Add(p);
            }
            // Sawblades have the largest bounds of the projectile pools except the doberman, at
            // 67x34, and only type 45 gets them (10).
            if (type == 45)
                amounttoadd = 10;
            else
                amounttoadd = 0;
            currentsawbladeinpool = 0;
            projectiletype = ProjectileType.sawblade;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 10f;
            bounds = new Rectangle(0, 0, 67, 34);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                sawbladeprojectiles.Add(p);
                projectiles.Add(p);
            }
            if (type == 11)
                amounttoadd = 5;
            else
                amounttoadd = 0;
            currentslingshotstoneinpool = 0;
            projectiletype = ProjectileType.enemyslingshotstone;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 25f;
            bounds = new Rectangle(0, 0, 5, 5);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                slingshotstoneprojectiles.Add(p);
                projectiles.Add(p);
            }
            // The robothead and laserblast pools use the same type list (32, 46, 29), so those
            // scenes always get both, 20 each.
            if (type == 32 || type == 46 || type == 29)
                amounttoadd = 20;
            else
                amounttoadd = 0;
            currentrobotheadinpool = 0;
            projectiletype = ProjectileType.robothead;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 21, 21);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                robotheadprojectiles.Add(p);
                projectiles.Add(p);
            }
            if (type == 32 || type == 46 || type == 29)
                amounttoadd = 20;
            else
                amounttoadd = 0;
            currentlaserblastinpool = 0;
            projectiletype = ProjectileType.laserblast;
            strikemethod = StrikeMethod.bullet;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 2, 2);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                laserblastprojectiles.Add(p);
                projectiles.Add(p);
            }
            // Type 51 appears here and in the rock condition, so it gets both cocktail and rock
            // pools. The same eight types also receive fire traps in AddPoolTraps.
            if (type == 58 || type == 16 || type == 2 || type == 20 || type == 26 || type == 167 || type == 168 || type == 51)
                amounttoadd = 10;
            else
                amounttoadd = 0;
            currentcocktailinpool = 0;
            projectiletype = ProjectileType.cocktail;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 15, 15);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                cocktailprojectiles.Add(p);
                projectiles.Add(p);
            }
            // The doberman pool (10, bounds 80x56) is built only for type 115.
            if (type == 115)
                amounttoadd = 10;
            else
                amounttoadd = 0;
            currentdobermaninpool = 0;
            projectiletype = ProjectileType.doberman;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 10f;
            bounds = new Rectangle(0, 0, 80, 56);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                dobermanprojectiles.Add(p);
                projectiles.Add(p);
            }
            // Type 42 is the only scene with enemy grenades, and the pool is small: 6.
            if (type == 42)
                amounttoadd = 6;
            else
                amounttoadd = 0;
            currentgrenadeinpool = 0;
            projectiletype = ProjectileType.enemygrenade;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 5, 5);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                grenadeprojectiles.Add(p);
                projectiles.Add(p);
            }
            if (type == 9 || type == 19 || type == 49 || type == 51)
                amounttoadd = 5;
            else
                amounttoadd = 0;
            currentrockinpool = 0;
            projectiletype = ProjectileType.rock;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 16, 16);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                rockprojectiles.Add(p);
                projectiles.Add(p);
            }
            if (type == 70)
                amounttoadd = 10;
            else
                amounttoadd = 0;
            currentaxeinpool = 0;
            projectiletype = ProjectileType.enemyaxe;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 16, 16);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                axeprojectiles.Add(p);
                projectiles.Add(p);
            }
            // Type 29 also gets knives here, on top of its laser45, robothead, laserblast and
            // fireball pools.
            if (type == 57 || type == 29)
                amounttoadd = 10;
            else
                amounttoadd = 0;
            currentknifeinpool = 0;
            projectiletype = ProjectileType.enemyknife;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 16, 16);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                knifeprojectiles.Add(p);
                projectiles.Add(p);
            }
            // Types 149 and 148 get three more pools from here on: 5 angled laser blasts, 15
            // rockets and 20 skyrockets. These come on top of their larger bullets.
            if (type == 149 || type == 148)
                amounttoadd = 5;
            else
                amounttoadd = 0;
            currentlaserblastangledinpool = 0;
            projectiletype = ProjectileType.laserblastangled;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 2, 2);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                laserblastangledprojectiles.Add(p);
                projectiles.Add(p);
            }
            if (type == 149 || type == 148)
                amounttoadd = 15;
            else
                amounttoadd = 0;
            currentrocketinpool = 0;
            projectiletype = ProjectileType.rocket;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 2, 2);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                rocketprojectiles.Add(p);
                projectiles.Add(p);
            }
            if (type == 149 || type == 148)
                amounttoadd = 20;
            else
                amounttoadd = 0;
            currentskyrocketinpool = 0;
            projectiletype = ProjectileType.skyrocket;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 2, 2);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                skyrocketprojectiles.Add(p);
                projectiles.Add(p);
            }
            // The fireball types (33, 29, 39, 38) also appear in the fire-trap condition in
            // AddPoolTraps.
            if (type == 33 || type == 29 || type == 39 || type == 38)
                amounttoadd = 10;
            else
                amounttoadd = 0;
            currentfireballinpool = 0;
            projectiletype = ProjectileType.enemyfireball;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 1f;
            bounds = new Rectangle(0, 0, 16, 16);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                fireballprojectiles.Add(p);
                projectiles.Add(p);
            }
            // The baseball pool is the smallest here, with 4 entries for type 59 only. With 4
            // entries, a fifth throw while all four are alive finds no free slot.
            if (type == 59)
                amounttoadd = 4;
            else
                amounttoadd = 0;
            currentbaseballinpool = 0;
            projectiletype = ProjectileType.baseball;
            strikemethod = StrikeMethod.projectileany;
            projectilespeed = 30f;
            bounds = new Rectangle(0, 0, 5, 5);
            for (i = 0; i < amounttoadd; i++)
            {
                p = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), projectilespeed, projectiletype, null, bounds, strikemethod, endhit);
                p.IsPooled = true;
                p.Deactivate();
                baseballprojectiles.Add(p);
                projectiles.Add(p);
            }
        }
        /// <summary>
        /// Activates one free pooled projectile of the requested kind. For each kind it scans that
        /// kind's list from index 0 and takes the first entry whose IsAlive is false. If every
        /// entry is alive, or the list is empty, nothing is launched and the request is silently
        /// lost. The optional parameters are read only by the kinds whose cases use them.
        /// </summary>
        public void reuseProjectileFromPool(ProjectileType ptype, Vector2 position, Vector2 direction, bool flip,
            Person controllingperson = null, float adjustedspeed = 0f, float optionalyground = 0f, int optionalweight = 0)
        {
            int i;
            // A kind with an empty case, or with no case at all, falls through without doing
            // anything.
            switch (ptype)
            {
                case ProjectileType.laser45:
                    for (i = 0; i < laser45projectiles.Count; i++)
                    {
                        if (!laser45projectiles[i].IsAlive)
                        {
                            laser45projectiles[i].ActivateWithPositionAndDirection(position, direction);
                            // laser45 always takes `optionalyground`, so a caller that leaves it
                            // out sets yground to 0.
                            laser45projectiles[i].yground = optionalyground;
                            break;
                        }
                    }
                    break;
                case ProjectileType.bullet:
                    for (i = 0; i < bulletprojectiles.Count; i++)
                    {
                        if (!bulletprojectiles[i].IsAlive)
                        {
                            bulletprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            // The owner is written after activation. The default null replaces
                            // whichever person fired this bullet on its previous use.
                            bulletprojectiles[i].ControllingPerson = controllingperson;
                            break;
                        }
                    }
                    break;
                case ProjectileType.friendkillerbullet:
                    for (i = 0; i < friendkillerbulletprojectiles.Count; i++)
                    {
                        if (!friendkillerbulletprojectiles[i].IsAlive)
                        {
                            friendkillerbulletprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.laserblast:
                    for (i = 0; i < laserblastprojectiles.Count; i++)
                    {
                        if (!laserblastprojectiles[i].IsAlive)
                        {
                            laserblastprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            laserblastprojectiles[i].ControllingPerson = controllingperson;
                            break;
                        }
                    }
                    break;
                case ProjectileType.ninjastar:
                    for (i = 0; i < ninjastarprojectiles.Count; i++)
                    {
                        if (!ninjastarprojectiles[i].IsAlive)
                        {
                            ninjastarprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.ninjastar2:
                    for (i = 0; i < ninjastar2projectiles.Count; i++)
                    {
                        if (!ninjastar2projectiles[i].IsAlive)
                        {
                            // Speed is written before activation so the projectile leaves with the
                            // caller's speed. If `adjustedspeed` is omitted, this sets it to 0.
                            ninjastar2projectiles[i].Speed = adjustedspeed;
                            ninjastar2projectiles[i].ActivateWithPositionAndDirection(position, direction);
                            // Only a positive `optionalyground` is applied. Otherwise yground
                            // keeps the value left from this instance's previous use.
                            if (optionalyground > 0f)
                                ninjastar2projectiles[i].yground = optionalyground;
                            break; 
                        }
                    }
                    break;
                case ProjectileType.sawblade:
                    for (i = 0; i < sawbladeprojectiles.Count; i++)
                    {
                        if (!sawbladeprojectiles[i].IsAlive)
                        {
                            sawbladeprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.enemyslingshotstone:
                    for (i = 0; i < slingshotstoneprojectiles.Count; i++)
                    {
                        if (!slingshotstoneprojectiles[i].IsAlive)
                        {
                            slingshotstoneprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.robothead:
                    for (i = 0; i < robotheadprojectiles.Count; i++)
                    {
                        if (!robotheadprojectiles[i].IsAlive)
                        {
                            robotheadprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.cocktail:
                    for (i = 0; i < cocktailprojectiles.Count; i++)
                    {
                        if (!cocktailprojectiles[i].IsAlive)
                        {
                            // Cocktails also take `adjustedspeed` every time, so a caller that
                            // omits it launches with speed 0.
                            cocktailprojectiles[i].Speed = adjustedspeed;
                            cocktailprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.doberman:
                    for (i = 0; i < dobermanprojectiles.Count; i++)
                    {
                        if (!dobermanprojectiles[i].IsAlive)
                        {
                            dobermanprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.enemygrenade:
                    for (i = 0; i < grenadeprojectiles.Count; i++)
                    {
                        if (!grenadeprojectiles[i].IsAlive)
                        {
                            grenadeprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.rock:
                    for (i = 0; i < rockprojectiles.Count; i++)
                    {
                        if (!rockprojectiles[i].IsAlive)
                        {
                            rockprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.enemyaxe:
                    for (i = 0; i < axeprojectiles.Count; i++)
                    {
                        if (!axeprojectiles[i].IsAlive)
                        {
                            axeprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.enemyknife:
                    for (i = 0; i < knifeprojectiles.Count; i++)
                    {
                        if (!knifeprojectiles[i].IsAlive)
                        {
                            knifeprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.laserblastangled:
                    for (i = 0; i < laserblastangledprojectiles.Count; i++)
                    {
                        if (!laserblastangledprojectiles[i].IsAlive)
                        {
                            laserblastangledprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.rocket:
                    for (i = 0; i < rocketprojectiles.Count; i++)
                    {
                        if (!rocketprojectiles[i].IsAlive)
                        {
                            rocketprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.skyrocket:
                    for (i = 0; i < skyrocketprojectiles.Count; i++)
                    {
                        if (!skyrocketprojectiles[i].IsAlive)
                        {
                            // Skyrockets are the only kind that passes `optionalweight`, through a
                            // three-argument activation overload.
                            skyrocketprojectiles[i].ActivateWithPositionAndDirection(position, direction, optionalweight);
                            break;
                        }
                    }
                    break;
                case ProjectileType.enemyfireball:
                    for (i = 0; i < fireballprojectiles.Count; i++)
                    {
                        if (!fireballprojectiles[i].IsAlive)
                        {
                            fireballprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.baseball:
                    for (i = 0; i < baseballprojectiles.Count; i++)
                    {
                        if (!baseballprojectiles[i].IsAlive)
                        {
                            baseballprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                case ProjectileType.rain:
                    // AddPoolProjectiles adds nothing to `rainprojectiles`, so this case can only
                    // launch entries that were placed in that list some other way.
                    for (i = 0; i < rainprojectiles.Count; i++)
                    {
                        if (!rainprojectiles[i].IsAlive)
                        {
                            rainprojectiles[i].ActivateWithPositionAndDirection(position, direction);
                            break;
                        }
                    }
                    break;
                // These kinds are listed but have no pool behind them here, so a request for any
                // of them returns with no effect.
                case ProjectileType.crow:
                    break;
                case ProjectileType.thrownenemyobject:
                    break;
                case ProjectileType.motorcycle:
                    break;
                case ProjectileType.golfcart:
                    break;
                case ProjectileType.forklift:
                    break;
                case ProjectileType.camel:
                    break;
                case ProjectileType.smoke:
                    break;
                case ProjectileType.skunkspray:
                    break;
                case ProjectileType.skunk:
                    break;
                case ProjectileType.cat:
                    break;
                case ProjectileType.enemyfly:
                    break;
                case ProjectileType.mullahdoomfly:
                    break;
                case ProjectileType.playerninjastar:
                    break;
                case ProjectileType.kodoshinprojectile:
                    break;
                case ProjectileType.scorpion:
                    break;
            }
        }
        /// <summary>
        /// Builds the fire and growing-fire trap pools for the current scene type. As with
        /// projectiles, each trap is created at the origin, flagged pooled, and deactivated. It is
        /// then added to its typed list and to the shared `traps` list. Calling this again appends
        /// more traps.
        /// </summary>
        public void AddPoolTraps()
        {	
			Trap t;
			int i;
			int amounttoadd = 0;
			// Initialised to fire for the first batch, then switched to growingfire before the
			// second batch.
			TrapType traptype = TrapType.fire;

            // The fire-trap types are the cocktail pool's types, plus the fireball pool's types,
            // plus 82. Each gets 100 traps, the largest trap pool.
            if (type == 58 || type == 16 || type == 2 || type == 20 || type == 26 || type == 167 ||
                type == 168 || type == 51 || type == 33 || type == 29 || type == 39 || type == 38 || type == 82)
                amounttoadd = 100;
            else
                amounttoadd = 0;
			for (i=0; i<amounttoadd; i++)
			{
                t = new Trap(level, this, new Vector2(0f, 0f), traptype);
				t.IsPooled = true;
				t.Deactivate();
				firetraps.Add(t);
				traps.Add(t);
			}

			traptype = TrapType.growingfire;
			// Types 70 and 29 get 56 growing-fire traps. Type 70 is also the only axe scene.
			if (type == 70 || type == 29)
				amounttoadd = 56;
			else
				amounttoadd = 0;
			for (i=0; i<amounttoadd; i++)
			{
                t = new Trap(level, this, new Vector2(0f,0f), traptype);
				t.IsPooled = true;
				t.Deactivate();
				growingfiretraps.Add(t);
				traps.Add(t);
			}
		}

        /// <summary>
        /// Activates the first inactive trap of the given kind at `position`. Trap kinds other than
        /// fire and growingfire are ignored, and if every trap of that kind is active, the call
        /// does nothing.
        /// </summary>
        public void reuseTrapFromPool(Vector2 position, TrapType ttype)
        {	
			int i;
			switch (ttype) 
			{
			case TrapType.fire:
				for (i=0; i<firetraps.Count; i++)
				{
					// Traps report their state through an IsActive() method, whereas projectiles
					// use IsAlive and particles use an IsActive property.
					if (!firetraps[i].IsActive())
					{
						firetraps[i].ActivateWithPosition(position);
						break;
					}
				}
				break;
			case TrapType.growingfire:
                for (i = 0; i < growingfiretraps.Count; i++)
				{
                    if (!growingfiretraps[i].IsActive())
					{
                        growingfiretraps[i].ActivateWithPosition(position);
						break;
					}
				}
				break;
			}
		}	

        /// <summary>
        /// Builds 10 dormant hit-burst particles, which are always created whatever the scene type.
        /// They go into `particleshitburst` and the shared `particles` list.
        /// </summary>
        public void AddHitBurstPoolParticles()
        {
            Particle p;
            for (int i = 0; i < 10; i++)
            {
                p = new Particle(level, this, new Vector2(0f, 0f), new Vector2(0f, 1f), 1f, ParticleType.hitburst1, Color.White, 0.3f, 0.25f);
                p.IsPooled = true;
                p.Deactivate();
                particleshitburst.Add(p);
                particles.Add(p);
            }
            // The cursor is reset after filling, so the next burst starts at slot 0.
            currenthitburstparticleinpool = 0;
        }

        /// <summary>
        /// Uses the hit-burst pool as a ring. It tries only the slot at the cursor, activating it
        /// if it is free, and then always advances the cursor. Unlike the first-fit scans
        /// elsewhere, a busy slot means this burst is not shown at all.
        /// </summary>
        public void reuseParticleHitBurstFromPool(Vector2 position, Vector2 direction)
        {
            int len = particleshitburst.Count;
            // This guards an empty pool and a cursor that has fallen outside the list. Both reset
            // the cursor to 0 and drop this burst, so the next call starts cleanly.
            if (len <= 0 || len <= currenthitburstparticleinpool)
            {
                currenthitburstparticleinpool = 0;
                return;
            }   
            // If the particle in this slot is still playing, it is left alone. A rapid run of hits
            // therefore shows fewer bursts instead of restarting visible ones.
            if (!particleshitburst[currenthitburstparticleinpool].IsActive)
                particleshitburst[currenthitburstparticleinpool].ActivateWithPositionAndDirection(position, direction);
            // The cursor advances whether or not anything was activated. With 10 particles and the
            // cursor at 9, slot 9 is tried, the cursor becomes 10, and the check below wraps it to
            // 0.
            currenthitburstparticleinpool++;
            if (currenthitburstparticleinpool == len)
                currenthitburstparticleinpool = 0;
        }

        /// <summary>
        /// Same as AddHitBurstPoolParticles, but for the small hit-burst type, with its own list
        /// and cursor.
        /// </summary>
        public void AddHitBurstSmallPoolParticles()
        {
            Particle p;
            for (int i = 0; i < 10; i++)
            {
                p = new Particle(level, this, new Vector2(0f, 0f), new Vector2(0f, 1f), 1f, ParticleType.hitburstsmall, Color.White, 0.3f, 0.25f);
                p.IsPooled = true;
                p.Deactivate();
                particleshitburstsmall.Add(p);
                particles.Add(p);
            }
            currenthitburstsmallparticleinpool = 0;
        }

        /// <summary>
        /// Ring reuse for small hit bursts, with the same steps as reuseParticleHitBurstFromPool.
        /// The guard, the busy-slot skip and the wrap at Count all work the same way.
        /// </summary>
        public void reuseParticleHitBurstSmallFromPool(Vector2 position, Vector2 direction)
        {
            int len = particleshitburstsmall.Count;
            if (len <= 0 || len <= currenthitburstsmallparticleinpool)
            {
                currenthitburstsmallparticleinpool = 0;
                return;
            }
            if (!particleshitburstsmall[currenthitburstsmallparticleinpool].IsActive)
                particleshitburstsmall[currenthitburstsmallparticleinpool].ActivateWithPositionAndDirection(position, direction);
            currenthitburstsmallparticleinpool++;
            if (currenthitburstsmallparticleinpool == len)
                currenthitburstsmallparticleinpool = 0;
        }

        /// <summary>
        /// Builds at most one smoke pool, chosen by scene type: 200 green for 138, 1000 purple for
        /// 55, or 1000 tan for 164. Any other type builds none, so the matching reuse methods will
        /// find empty lists.
        /// </summary>
        public void AddSmokePoolParticles()
        {
            Particle p;
            if (type == 138)
            {
                for (int i = 0; i < 200; i++)
                {
                    p = new Particle(level, this, new Vector2(0f, 0f), new Vector2(1f, 5f), 1f, ParticleType.smoke,
                        Color.Green * 0.4f, 10f, 0f);
                    p.IsPooled = true;
                    p.Deactivate();
                    particlesgreensmoke.Add(p);
                    particles.Add(p);
                }
                currentgreensmokeparticleinpool = 0;
            }
            else if (type == 55)
            {
                // The purple pool is five times larger than the green one. It is built with a zero
                // direction vector and a different third constructor argument from the other two
                // smoke pools.
                for (int i = 0; i < 1000; i++)
                {
                    p = new Particle(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), 3f, ParticleType.smoke, 
                        Color.Purple*0.3f, 12f, 0f);
                    p.IsPooled = true;
                    p.Deactivate();
                    particlespurplesmoke.Add(p);
                    particles.Add(p);
                }
                currentpurplesmokeparticleinpool = 0;
            }
            else if (type == 164)
            {
                for (int i = 0; i < 1000; i++)
                {
                    p = new Particle(level, this, new Vector2(0f, 0f), new Vector2(1f, 5f), 1f, ParticleType.smoke,
                        Color.Tan * 0.3f, 12f, 0f);
                    p.IsPooled = true;
                    p.Deactivate();
                    particlestansmoke.Add(p);
                    particles.Add(p);
                }
                currentpurplesmokeparticleinpool = 0;
            }
        }

        /// <summary>
        /// Unlike the hit bursts, smoke is handed out first-fit: the scan runs from index 0 to the
        /// first inactive particle. With every particle active, or an empty list for scenes without
        /// green smoke, no smoke appears.
        /// </summary>
        public void reuseParticleGreenSmokeFromPool(Vector2 position, Vector2 direction)
        {
            for (int i = 0; i < particlesgreensmoke.Count; i++)
            {
                if (!particlesgreensmoke[i].IsActive)
                {
                    particlesgreensmoke[i].ActivateWithPositionAndDirection(position, direction);
                    break;
                }
            }
        }

        /// <summary>
        /// First-fit like the green version. With 1000 entries, a nearly full pool means a long
        /// scan before a free particle is found or the request is dropped.
        /// </summary>
        public void reuseParticlePurpleSmokeFromPool(Vector2 position, Vector2 direction)
        {
            for (int i = 0; i < particlespurplesmoke.Count; i++)
            {
                if (!particlespurplesmoke[i].IsActive)
                {
                    particlespurplesmoke[i].ActivateWithPositionAndDirection(position, direction);
                    break;
                }
            }
        }

        /// <summary>
        /// First-fit over the tan pool, which is filled only for type 164.
        /// </summary>
        public void reuseParticleTanSmokeFromPool(Vector2 position, Vector2 direction)
        {
            for (int i = 0; i < particlestansmoke.Count; i++)
            {
                if (!particlestansmoke[i].IsActive)
                {
                    particlestansmoke[i].ActivateWithPositionAndDirection(position, direction);
                    break;
                }
            }
        }
        #endregion object pools
        #region purges
        /// <summary>
        /// Removes persons that are not alive and whose X lies more than 100 units beyond either
        /// side of `visiblescreen`. Dead persons inside that band stay in the list. Removing
        /// persons shifts the indices of those after them, so numbers stored by
        /// StorePersonNumberForEachPersonInFightScene no longer match list positions.
        /// </summary>
        public void PurgeDead()
        {
            // persons
            for (int i = 0; i < persons.Count; i++)
            {
                // Only X is tested. With visiblescreen.X = 500 and Width = 800, the kept band is
                // 400 to 1400: a dead person at X 1401 is removed, while one at 1400 stays.
                if (!persons[i].IsAlive && (persons[i].Position.X < (visiblescreen.X - 100) || persons[i].Position.X > (visiblescreen.X + visiblescreen.Width + 100)))
                    persons.RemoveAt(i--);
            }
        }
        #endregion purges
        #region end-of-load xrefs through number
        /// <summary>
        /// Gives each person its zero-based position in the `Persons` enumeration, for
        /// cross-referencing by number after load. The numbers describe the sequence only at the
        /// time of the call, so adding, removing or reordering persons afterwards leaves them out
        /// of step.
        /// </summary>
        public void StorePersonNumberForEachPersonInFightScene()
        {
            int i = 0;
            foreach (Person p in this.Persons)
            {
                p.StorePersonNumber(i);
                i++;
            }
        }
        /// <summary>
        /// Numbers every object by its position in `Objects`, counting up from 0 in enumeration
        /// order, in the same way as the person numbering. The numbers also go stale if the
        /// sequence changes after this call.
        /// </summary>
        public void StoreObjectNumberForEachObjectInFightScene()
        {
            int i = 0;
            foreach (Object o in this.Objects)
            {
                o.StoreObjectNumber(i);
                i++;
            }
        }
        #endregion end-of-load xrefs through number
    }
}
