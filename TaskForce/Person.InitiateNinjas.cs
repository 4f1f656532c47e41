/*
 * Sets up enemy archetypes on a Person, one method per kind of fighter. Most methods follow the
 * same path. They roll body and flesh index pairs and head and legs indexes from
 * Global.AnimationManager by Type, build fightAnimation from those rolls and some tints, and then
 * overwrite combat, animation and reward fields with fixed numbers. Some also create scene objects
 * that this person owns: a held object through fightscene.AddObject, a vehicle through
 * fightscene.AddMotorcycle, or a set of crow projectiles. Each method reads fightscene, position,
 * bodysize and shadow, so these must be set before it runs, and fightscene must not be null.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace TaskForce
{
    partial class Person
    {
        /// <summary>
        /// Builds a plain ninja with default tints, 40 health, spin kicks and ninja stars, and the
        /// idle, guard and taunt animation 108. Outside scene Type 56 it can also hand the ninja an
        /// object to hold, depending on a roll from fightscene.
        /// </summary>
        public void InitiateNinja()
        {
            // GetRandomBody and GetRandomFlesh each return a Vector2 whose X and Y are cast to int
            // below and passed as two separate indexes, so any fractional part is truncated toward
            // zero.
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // This argument layout repeats in every method here. Variants recolor an enemy by
            // changing the Color after the body pair and after the legs index, and larger enemies
            // pass 1 as the second argument instead of 0.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 66;
            maxhealth = 40;
            spinkicks = true;
            throwsninjastars = true;
            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;
            duckanimation = 18;
            tauntanimation1 = 108;
            ProjectileKnockBack = 25;
            WalkSpeed = 75;
            // The roll is drawn even in scene Type 56, where the nested check below ignores it.
            int i = fightscene.GetRandom();
            if (fightscene.Type != 56)
                if (i < 25)
                {
                    // The object with id 221 is created at this person's position with this person
                    // as owner. isHoldingObject and the holding animation set 22/23 replace the
                    // idle value 108 assigned above, while defaultidleanimation stays 108.
                    fightscene.AddObject(position, 221, null, this);
                    isHoldingObject = true;
                    idleanimation = 22;
                    walkanimation = 23;
                    runanimation = 23;
                    jumpanimation = 22;
                }
                else if (i < 35)
                {
                    fightscene.AddObject(position, 221, null, this);
                    isHoldingObject = true;
                    idleanimation = 22;
                    walkanimation = 23;
                    runanimation = 23;
                    jumpanimation = 22;
                }


            maxsenseTime2 = 4f;
            attack_jumpkick = 10;
            attack_flashkick = 10;
            attack_spindash = 10;
            WaitForWhatRange = 50;
        }

        /// <summary>
        /// A tougher ninja than InitiateNinja: it adds StrikeDefense 44 and a higher CounterAttack
        /// and never holds an object. In scene Type 160 it gets a blue body and legs tint, and
        /// flashkick is raised.
        /// </summary>
        public void InitiateNinja2()
        {
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            Color colorz = Color.White;
            // In scene Type 160 the body and flesh are rolled again after type is set to 175, and
            // colorz becomes the blue that the constructor below applies to body and legs.
            if (fightscene.Type == 160)
            {
                type = 175;
                Body = Global.AnimationManager.GetRandomBody(Type);
                flesh = Global.AnimationManager.GetRandomFlesh(Type);
                colorz = new Color(37, 87, 196);

            }
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, colorz, 0, Global.AnimationManager.GetRandomLegs(Type), colorz, shadow, this);
            // type is assigned 27 only after fightAnimation is built, so the 175 set above is in
            // place during every appearance roll on the line before.
            type = 27;
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 66;
            maxhealth = 40;
            spinkicks = true;
            throwsninjastars = true;
            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;
            duckanimation = 18;
            tauntanimation1 = 108;
            ProjectileKnockBack = 25;
            WalkSpeed = 75;
            StrikeDefense = 44;
            // This later assignment is the one that stands, so this ninja ends with CounterAttack
            // 35, against 5 in InitiateNinja.
            CounterAttack = 35;
            maxsenseTime2 = 4f;
            attack_jumpkick = 10;
            attack_flashkick = 10;
            attack_spindash = 10;
            WaitForWhatRange = 50;

            // Placed after the common attack_flashkick = 10 so that in scene Type 160 the value
            // ends at 50. Moving it above that line would make it have no effect.
            if (fightscene.Type == 160)
            {
                attack_flashkick = 50;
            }
        }

        /// <summary>
        /// Ninja with a blue tint who rides a golf cart instead of throwing stars.
        /// </summary>
        public void InitiateNinjaOnGolfCart()
        {
            Color colorz = new Color(37, 87, 196);
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, colorz, 0, Global.AnimationManager.GetRandomLegs(Type), colorz, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 66;
            maxhealth = 40;
            spinkicks = true;
            // The vehicle is created at this person's position with a (-15, 0) vector, an empty
            // string and a 68 by 48 source rectangle. The returned object is kept in motorcycle,
            // so the following line can change it.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0, ProjectileType.golfcart, "", new Rectangle(0, 0, 68, 48));
            motorcycle.MotorcycleTracksPlayer = true;
            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;
            duckanimation = 18;
            WalkSpeed = 75;
        }

        /// <summary>
        /// Same stats and vehicle setup as the golf-cart ninja, but with a forklift and a draw
        /// offset of (10, 0). Unlike that method it leaves every animation field and WalkSpeed
        /// untouched.
        /// </summary>
        public void InitiateForkLifter2()
        {
            Color colorz = new Color(37, 87, 196);
            colorz = Color.White;
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, colorz, 0, Global.AnimationManager.GetRandomLegs(Type), colorz, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 66;
            maxhealth = 40;
            spinkicks = true;
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0, ProjectileType.forklift, "", new Rectangle(0, 0, 68, 48));
            motorcycle.MotorcycleTracksPlayer = true;
            motorcycledrawoffset = new Vector2(10, 0);
        }


        /// <summary>
        /// Boss version of the red ninja. It has 100 health, JumpKickDefense 99, Strength 25, ninja
        /// strategy, a fixed name and boss reward fields.
        /// </summary>
        public void InitiateRedNinjaBoss()
        {
            Color colorz = Color.Red;


            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, colorz, 0, Global.AnimationManager.GetRandomLegs(Type), colorz, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 99;
            maxhealth = 100;
            spinkicks = true;
            throwsninjastars = true;
            charge_probability = 0;
            ChargeRange = 9;
            ProjectileKnockBack = 50;
            Strength = 25;

            int i = fightscene.GetRandom();
            if (i < -25)
            {
                fightscene.AddObject(position, 45, null, this);
                isHoldingObject = true;
                idleanimation = 0;
                walkanimation = 109;
                runanimation = 1;
                jumpanimation = 1;
            }
            else if (i < -26)
            {
                fightscene.AddObject(position, 46, null, this);
                isHoldingObject = true;
                idleanimation = 22;
                walkanimation = 23;
                runanimation = 23;
                jumpanimation = 22;
            }
            else if (i < -27)
            {
                fightscene.AddObject(position, 46, null, this);
                isHoldingObject = true;
                idleanimation = 22;
                walkanimation = 23;
                runanimation = 23;
                jumpanimation = 22;
            }
            maxsenseTime2 = 2f;
            attack_jumpkick = 10;
            attack_flashkick = 70;
            attack_spindash = 80;
            WalkSpeed = 60f;
            RunSpeed = 80;
            // This replaces the attack_jumpkick of 10 set a few lines up, so the boss ends with
            // jumpkick 80, flashkick 70 and spindash 80.
            attack_jumpkick = 80;
            // ninjalike is 100 here and 50 in InitiateRedNinjaGeneric. The two methods also differ
            // in Strength, 25 here against 20 there.
            ninjalike = 100;
            strategy = Strategy.ninja;
            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;
            tauntanimation1 = 108;
            tauntanimation2 = 108;
            duckanimation = 18;
            WaitForWhatRange = 50;
            name = "Sand Trap Assassin";
            kodamagelimit = 35;
            givesexperience = 80;
            dropfruitbeforedeathchance = 3;
            overridebossmultiplier = true;
        }

        /// <summary>
        /// Non-boss copy of InitiateRedNinjaBoss with the same name, health and attack values. It
        /// has Strength 20 and ninjalike 50, has no held-object branch, and has a scene Type 161
        /// appearance variant.
        /// </summary>
        public void InitiateRedNinjaGeneric()
        {
            int headoffset = 0;
            Color colorz = Color.Red;
            Color headcolor = Color.White;
            // In scene Type 161 the rolled head index is shifted by 285 in the constructor, and
            // body and legs take the dark tint (0, 14, 25) instead of red.
            if (fightscene.Type == 161)
            {
                headoffset = 285;
                colorz = new Color(0, 14, 25);
                headcolor = Color.White;
            }

            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type) + headoffset, headcolor, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, colorz, 0, Global.AnimationManager.GetRandomLegs(Type), colorz, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 99;
            maxhealth = 100;
            spinkicks = true;
            throwsninjastars = true;
            charge_probability = 0;
            ChargeRange = 9;
            ProjectileKnockBack = 50;
            Strength = 20;
            int i = fightscene.GetRandom();
            maxsenseTime2 = 2f;
            attack_jumpkick = 10;
            attack_flashkick = 70;
            attack_spindash = 80;
            WalkSpeed = 60f;
            RunSpeed = 80;
            attack_jumpkick = 80;
            ninjalike = 50;
            strategy = Strategy.ninja;
            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;
            tauntanimation1 = 108;
            tauntanimation2 = 108;
            duckanimation = 18;
            WaitForWhatRange = 50;
            name = "Sand Trap Assassin";
            kodamagelimit = 35;
            givesexperience = 80;
            dropfruitbeforedeathchance = 3;
            overridebossmultiplier = true;
        }



        /// <summary>
        /// Minimal enemy with a dark red tint, one point of health and CounterAttack 2. It sets no
        /// animations, name or rewards.
        /// </summary>
        public void InitiatePushover()
        {
            Color colorz = Color.DarkRed;


            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, colorz, 0, Global.AnimationManager.GetRandomLegs(Type), colorz, shadow, this);
            loottype = 4;
            CounterAttack = 2;
            maxhealth = 1;


        }



        /// <summary>
        /// Boss who sets its own defense, combo, pain and reward values and then spawns 13 crow
        /// projectiles around itself. Every crow is added to this person's projectiles list and
        /// also to fightscene.Projectiles.
        /// </summary>
        public void InitiateBirdBoss()
        {
            Color colorz = Color.White;

            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, colorz, 0, Global.AnimationManager.GetRandomLegs(Type), colorz, shadow, this);
            StrikeDefense = 60;
            ChanceOfCombo = 25;
            attack_jumpkick = 10;
            MaxPain = 15;
            loottype = 3;
            CounterAttack = 35;
            maxhealth = 200;
            givesexperience = 50;
            Strength = 20;
            kodamagelimit = 250;
            name = "Peck Master";



            // Every crow starts at zero velocity with the crowup texture, a 16 by 16 source
            // rectangle and no strike method. This first crow is placed at position plus (50,
            // -80). All later crows use position minus a vector, which places them at a smaller X
            // and a smaller Y than the boss.
            Projectile proj = new Projectile(level, fightscene, position + new Vector2(50f, -80), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.flockoffset = new Vector2(-10f, -10f);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj = new Projectile(level, fightscene, position - new Vector2(21f, 90), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj = new Projectile(level, fightscene, position - new Vector2(31f, 79), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.flockoffset = new Vector2(0f, -20);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj = new Projectile(level, fightscene, position - new Vector2(115f, 88), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);
            proj = new Projectile(level, fightscene, position - new Vector2(60f, 88), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.flockoffset = new Vector2(10f, -10);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj = new Projectile(level, fightscene, position - new Vector2(75f, 85), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);

            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            // Exactly one crow is marked as flock leader. The flockoffset values on some other
            // crows are set relative to the flock.
            proj = new Projectile(level, fightscene, position - new Vector2(135f, 85), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.isFlockLeader = true;
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj = new Projectile(level, fightscene, position - new Vector2(200f, 85), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);


            proj.flockoffset = new Vector2(-10f, 10);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj = new Projectile(level, fightscene, position - new Vector2(170f, 80), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            proj.flockoffset = new Vector2(0f, 20);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj.flockoffset = new Vector2(10, 10);
            proj = new Projectile(level, fightscene, position - new Vector2(260f, 88), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj = new Projectile(level, fightscene, position - new Vector2(215f, 80), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj = new Projectile(level, fightscene, position - new Vector2(245f, 88), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            proj = new Projectile(level, fightscene, position - new Vector2(275f, 85), new Vector2(0f, 0f), 7f, ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            // controlsbirds is set only after all crows exist. altbodyblack and altlegsblack are
            // set as in the sumo and prisoner bosses.
            controlsbirds = true;
            altbodyblack = true;
            altlegsblack = true;
            // This replaces the givesexperience of 50 set earlier, so the boss gives 75.
            givesexperience = 75;
            dropfruitbeforedeathchance = 4;
            overridebossmultiplier = true;
            tauntdialog1 = "PECK!";
            tauntdialog2 = "";
            // These two assignments override the earlier attack_jumpkick of 10, leaving flashkick
            // at 100 and jumpkick at 0.
            attack_flashkick = 100;
            attack_jumpkick = 0;

        }


        /// <summary>
        /// Large enemy whose name comes from bigheadPaths and whose body tint comes from
        /// bodyColors. Each index is reduced by repeated subtraction from a fightscene roll, and
        /// the legs are tinted gray.
        /// </summary>
        public void InitiateFatBoss()
        {
            // While the value is above 18, 18 is subtracted. For example, 40 becomes 22 and then
            // 4, and the result is used as the first index into bigheadPaths.
            int colornum = fightscene.GetRandom();
            while (colornum > 18)
                colornum -= 18;

            // This reduction subtracts 20 while the value is above 19. For example, 45 becomes 25
            // and then 5, and the result indexes bodyColors.
            int colornum2 = fightscene.GetRandom();
            while (colornum2 > 19)
                colornum2 -= 20;

            Color bodyc = bodyColors[colornum2];
            // bodysize must be 1 before the constructor call, because the constructor reads it
            // together with the second argument 1.
            bodysize = 1;
            name = bigheadPaths[colornum, 1];
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, bodyc, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Gray, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            maxhealth = 40;
            groundshakingstomp_probability = 0;
        }

        /// <summary>
        /// Large enemy with 120 health, weight 20 and a ground-shaking stomp chance of 20. All its
        /// clothing uses one tint, Tan or sometimes Beige.
        /// </summary>
        public void InitiateSumoBoss()
        {
            bodysize = 1;
            Color clotheColor = Color.Tan;
            // Beige replaces Tan only when the scene roll is below 25.
            if (fightscene.GetRandom() < 25)
                clotheColor = Color.Beige;
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // Scene Type 56 uses fixed legs index 6 with a gray tint instead of a rolled legs
            // index in the clothing color.
            if (fightscene.Type == 56)
            {
                fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), clotheColor, (int)flesh.X, (int)flesh.Y, clotheColor, (int)Body.X, (int)Body.Y, clotheColor, 0, 6, Color.Gray, shadow, this);
            }
            else
            {
                fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), clotheColor, (int)flesh.X, (int)flesh.Y, clotheColor, (int)Body.X, (int)Body.Y, clotheColor, 0, Global.AnimationManager.GetRandomLegs(Type), clotheColor, shadow, this);
            }

            loottype = 4;
            maxhealth = 120;
            kodamagelimit = 50;
            CounterAttack = 40;
            weight = 20;
            groundshakingstomp_probability = 20;
            altbodyblack = true;
            altlegsblack = true;
        }

        /// <summary>
        /// Large enemy with 100 health and grab probability 100. Its name comes from bigheadPaths,
        /// and its head and flesh are tinted with a color from fleshColors.
        /// </summary>
        public void InitiatePrisonerBoss()
        {

            // The name index comes from a new System.Random rather than fightscene.GetRandom.
            // Next(18) returns a value from 0 to 17.
            Random random = new Random();

            int colornum1 = random.Next(18);
            bodysize = 1;
            name = bigheadPaths[colornum1, 1];
            // While the value is above 9, 10 is subtracted, so 57 becomes 47, then 37, 27, 17 and
            // finally 7 before it indexes fleshColors.
            int colornum = fightscene.GetRandom();
            while (colornum > 9)
                colornum -= 10;
            Color fleshc = fleshColors[colornum];

            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // The chosen flesh color tints both the head and the flesh pair, and body and legs
            // stay white.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), fleshc, (int)flesh.X, (int)flesh.Y, fleshc, (int)Body.X, (int)Body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 3;


            CounterAttack = 17;
            maxhealth = 100;
            altbodyblack = true;
            altlegsblack = true;
            grab_probabilty = 100;
            kodamagelimit = 55;
            JumpKickDefense = 25;
            Strength = 20;
        }



        /// <summary>
        /// Named gun boss with 150 health, ProjectileDefense 55 and likesguns 100. It holds object
        /// 41 with the gun animation set 57/58 and talk animation 61.
        /// </summary>
        public void InitiateGorp()
        {
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 30;
            ProjectileDefense = 55;
            // This call takes the same object id as InitiateShooter, and the animation set that
            // follows is the same one used there.
            fightscene.AddObject(position, 41, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            talkanimation = 61;
            maxsenseTime2 = 3f;
            // At 99999, kodamagelimit is far above the 150 health set below.
            kodamagelimit = 99999;
            maxhealth = 150;
            Strength = 20;
            likesguns = 100;
            // This second assignment replaces the 3f above, so Gorp ends with a maxsenseTime2 of
            // 0.5.
            maxsenseTime2 = .5f;
            ChargeRange = 10;
            name = "Gorp";
            givesexperience = 75;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Basic gunman who holds object 41, has likesguns 100, kodamagelimit 15, ChargeRange 8,
        /// and CounterAttack 2.
        /// </summary>
        public void InitiateShooter()
        {
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 2;
            likesguns = 100;
            fightscene.AddObject(position, 41, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            kodamagelimit = 15;
            ChargeRange = 8;
        }

        /// <summary>
        /// Gunman like InitiateShooter, but holding object 42, with 100 health, maxsenseTime2 3.5
        /// and ChargeRange 10.
        /// </summary>
        public void InitiateAssaultRifleShooter()
        {
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 2;
            likesguns = 100;
            fightscene.AddObject(position, 42, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            kodamagelimit = 15;
            // The second kodamagelimit assignment replaces the first, so this shooter ends with
            // 995.
            kodamagelimit = 995;
            maxhealth = 100;
            maxsenseTime2 = 3.5f;
            ChargeRange = 10;
        }


        /// <summary>
        /// Heavier gunman with a green body and legs tint. It holds object 44 and has 200 health,
        /// CounterAttack 12 and kodamagelimit 995.
        /// </summary>
        public void InitiateMiniGunShooter()
        {
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, Color.Green, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Green, shadow, this);
            loottype = 4;
            CounterAttack = 12;
            likesguns = 100;
            fightscene.AddObject(position, 44, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            kodamagelimit = 995;
            maxhealth = 200;
            maxsenseTime2 = 3;
            ChargeRange = 10;
        }


        /// <summary>
        /// Large enemy tinted turquoise on head, flesh and body with white legs. Its name comes
        /// from bigheadPaths, and it has Strength 12 and 99 health.
        /// </summary>
        public void InitiateGiantZombie()
        {
            int colornum = fightscene.GetRandom();
            int colorChance = fightscene.GetRandom();

            Color color;
            Color color2;

            if (colorChance < 33)
            {
                color = Color.White;
                color2 = Color.Turquoise;
            }
            else if (colorChance < 66)
            {
                color = Color.Gray;
                color2 = Color.Turquoise;
            }
            else
            {
                color = Color.White;
                color2 = Color.Turquoise;
            }
            bodysize = 1;
            // The same reduction as in InitiateFatBoss: while above 18, 18 is subtracted, so 30
            // becomes 12 before indexing bigheadPaths.
            int bigheadnum = fightscene.GetRandom();

            while (bigheadnum > 18)
                bigheadnum -= 18;


            name = bigheadPaths[bigheadnum, 1];
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // Only color2 and Color.White reach the constructor.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), color2, (int)flesh.X, (int)flesh.Y, color2, (int)Body.X, (int)Body.Y, color2, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 3;
            Strength = 12;
            maxhealth = 99;

        }


        /// <summary>
        /// Named large boss tinted turquoise on every part. It has 150 health, Strength 20,
        /// strengthrequiredtograb 50 and boss reward fields.
        /// </summary>
        public void InitiateCemeteryBoss()
        {
            bodysize = 1;
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.Turquoise, (int)flesh.X, (int)flesh.Y, Color.Turquoise, (int)Body.X, (int)Body.Y, Color.Turquoise, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Turquoise, shadow, this);
            loottype = 3;
            Strength = 20;
            strengthrequiredtograb = 50;
            CounterAttack = 25;
            maxhealth = 150;
            kodamagelimit = 90;
            name = "The Vague";
            givesexperience = 75;
            dropfruitbeforedeathchance = 3;
            overridebossmultiplier = true;
        }

        /// <summary>
        /// Named large boss with Strength 40, 250 health, grab probability 100, talk animation 64
        /// and raised jumpkick and flashkick values.
        /// </summary>
        public void InitiateMutantBoss()
        {
            bodysize = 1;
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // Color.SeaGreen * 0 scales every channel, alpha included, to zero for the body tint,
            // while the legs keep plain SeaGreen.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, Color.SeaGreen * 0, 0, Global.AnimationManager.GetRandomLegs(Type), Color.SeaGreen, shadow, this);
            loottype = 3;
            Strength = 40;
            maxhealth = 250;
            CounterAttack = 55;
            strengthrequiredtograb = 50;
            grab_probabilty = 100;
            kodamagelimit = 90;
            name = "Subject 22";
            givesexperience = 75;
            talkanimation = 64;
            attack_jumpkick = 30;
            attack_flashkick = 70;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }




        /// <summary>
        /// Small enemy with a green body and legs tint, loottype 5, StrikeDefense 60, 99 health and
        /// Strength 7.
        /// </summary>
        public void InitiateGreenCowl()
        {
            Vector2 Body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)Body.X, (int)Body.Y, Color.Green, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Green, shadow, this);
            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 60;
            kodamagelimit = 40;
            maxhealth = 99;
            Strength = 7;
            attack_jumpkick = 10;
        }
    }
}
