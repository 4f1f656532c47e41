/*
 * Sets up the starting configuration for several kinds of fighter. Each Initiate method first asks
 * Global.AnimationManager for a random head, body, flesh and legs for the person's Type. It wraps
 * them with its own tint colors in a new PersonAnimation that also receives the shadow and this
 * person, then assigns the combat, animation, AI, dialog and reward fields for that kind. Some
 * methods write a long stat block, while others set only a few fields and leave every other field
 * at whatever value it already held. A few methods also act on the fight scene, spawning cat
 * projectiles or a held object at the current position, so level, fightscene and position must be
 * set before the call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    partial class Person
    {
        /// <summary>
        /// Gives the Leaker a long stat block, so none of the fields it lists depend on earlier
        /// values. fightAnimation has to exist before the last line, which writes HeadDrawOffset on
        /// it.
        /// </summary>
        public void InitiateLeaker()
        {
            // Body and flesh come back as Vector2 pairs; their X and Y are cast to int and passed
            // as separate constructor arguments, while the head and legs are passed through as
            // returned.
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // Tints here are White for the two slots before and after the flesh coordinates, Black
            // after the torso coordinates and Teal for the legs. The second argument and the one
            // after the torso tint are 0, where the two giant kinds pass 2 and 1.
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, Color.White,
                (int)torso.X, (int)torso.Y, Color.Black, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.Teal, shadow, this);

            // Same value of 3 as Bobjuzz, Jill, Chet Doable and HipHop; HugeMilkBot uses 5.
            dropfruitbeforedeathchance = 3;

            // Also set to 2 by Chet Doable and HipHop; Bobjuzz and the Vampire do not set it, so
            // theirs keeps its prior value.
            lifebaryextraoffset = 2;
            overridebossmultiplier = true;
            collisionsize = 1;
            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;
            pointanimation = 40;
            tauntanimation1 = 41;
            tauntanimation2 = 42;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;
            knockoutAnimation = 8; // lying on side
            knockouttodeathAnimation = 34; // lying on side on the ground
            deadAnimation = 7; // lying on back
            chargeAnimation = 87; // the "snipe"
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10; // squatting to getting up frames
            downanimation = 9;
            getbackuptocounteranimation = 68;
            // RunSpeed and dashattackspeed are both 100, two and a half times the WalkSpeed of 40.
            RunSpeed = 100;
            WalkSpeed = 40;
            dashattackspeed = 100;
            maxsenseTime = .5f;
            maxsenseTime2 = 2f;
            maxescapeholdTime = .25f;
            maxhealth = 100;
            givesexperience = 50;
            // A knockout limit of 30 against 100 health; Chet Doable pairs 45 with 150 and Bobjuzz
            // 95 with 250.
            kodamagelimit = 30;
            name = "Leaker";
            PreferredAttackRange = 10;
            strengthrequiredtograb = 20;
            standingjumpchance = 60;
            JumpKickDefense = 10;
            DashDefense = 10;
            BeeDefense = 0;
            StrikeDefense = 50;
            StompDefense = 20;
            ProjectileDefense = 5;
            ProjectileKnockBack = 10;
            knockbackopponent = 20;
            ChargeRange = 4;
            ChargeStrength = 25;
            CounterAttack = 5;
            wigglestoescape = 20;
            Strength = 20;
            ChanceOfCombo = 50;
            throwscocktails = false;
            spinkicks = true;
            // attack_jumpkick is the only attack_ value above zero here; spin dash, flash kick and
            // the three huge grabs are all -100.
            attack_jumpkick = 60;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;
            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;
            // Weight 20 matches strengthrequiredtograb 20 above; the other long-block kinds use
            // different pairs, such as Chet Doable's 12 and 15.
            weight = 20;
            snipetendancy = 0;

            // The head is drawn one unit higher than with a zero offset, since negative Y points
            // up on screen.
            fightAnimation.HeadDrawOffset = new Vector2(0, -1);

        }

        /// <summary>
        /// Same long stat block layout as the Leaker with a tougher profile: 250 health, a knockout
        /// limit of 95 and defense of 80 against dashes and stomps. It sets callingforklifts to 50
        /// and groundshakingstomp_probability to 80 where the Leaker has 0. It does not set
        /// lifebaryextraoffset or HeadDrawOffset, so those keep the values they already had.
        /// </summary>
        public void InitiateBobjuzz()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // Uses HotPink after the torso coordinates and Turquoise for the legs; the other tint
            // slots match the Leaker's.
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, Color.White,
                (int)torso.X, (int)torso.Y, Color.HotPink, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.Turquoise, shadow, this);

            collisionsize = 1;
            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;
            pointanimation = 40;
            tauntanimation1 = 41;
            tauntanimation2 = 42;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;
            knockoutAnimation = 8; // lying on side
            knockouttodeathAnimation = 34; // lying on side on the ground
            deadAnimation = 7; // lying on back
            chargeAnimation = 87; // the "snipe"
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10; // squatting to getting up frames
            downanimation = 9;
            getbackuptocounteranimation = 68;
            RunSpeed = 100;
            WalkSpeed = 40;
            dashattackspeed = 100;
            maxsenseTime = .5f;
            maxsenseTime2 = 2f;
            maxescapeholdTime = .25f;
            maxhealth = 250;
            givesexperience = 80;
            kodamagelimit = 95;
            name = "The Bobjuzz";
            PreferredAttackRange = 10;
            strengthrequiredtograb = 15;
            standingjumpchance = 20;
            JumpKickDefense = 40;
            DashDefense = 80;
            BeeDefense = 0;
            StrikeDefense = 50;
            StompDefense = 80;
            ProjectileDefense = 20;
            ProjectileKnockBack = 20;
            knockbackopponent = 50;
            ChargeRange = 8;
            ChargeStrength = 25;
            CounterAttack = 20;
            wigglestoescape = 20;
            Strength = 50;
            ChanceOfCombo = 80;
            throwscocktails = false;
            spinkicks = false;
            attack_jumpkick = 60;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;
            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 50;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 80;
            weight = 20;
            snipetendancy = 0;
            overridebossmultiplier = true;

            dropfruitbeforedeathchance = 3;


        }


        /// <summary>
        /// Applies a short list of fields on top of existing values and spawns two cat projectiles
        /// beside the person. It reads level, fightscene and position, so all three must already be
        /// set.
        /// </summary>
        public void InitiateJill()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, Color.White,
                (int)torso.X, (int)torso.Y, Color.Yellow, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.Blue, shadow, this);

            // Loot type 4 is also used by the dark rifle shooter and, before its random redraw, by
            // the female zombie.
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 62;
            kodamagelimit = 42;
            JumpKickDefense = 40;
            maxhealth = 120;
            isWoman = true;
            // Both taunt slots use animation 72, the same pair the female zombie sets.
            tauntanimation1 = 72;	
            tauntanimation2 = 72;
            maxsenseTime = 0.45f;
            // A value of 100, second only to HugeMilkBot's 150 among the kinds in this file.
            strengthrequiredtograb = 100;
            weight = 100;
            Strength = 20;
            attack_jumpkick = 10;
            // The first cat sits 30 units left of and 10 units below the person: position (200,
            // 100) minus (30, -10) gives (170, 110). It starts with zero velocity and the crowup
            // sprite, cut from a 16 by 16 rectangle at the texture origin.
            Projectile newproject = new Projectile(level, fightscene, position - new Vector2(30, -10), new Vector2(0, 0), 7, ProjectileType.cat, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            // Each cat is registered both in this person's projectiles list and in the fight
            // scene's Projectiles list.
            projectiles.Add(newproject);
            fightscene.Projectiles.Add(newproject);
            // The second cat mirrors the first vertically: (200, 100) minus (30, 10) gives (170,
            // 90), ten units above the person instead of below.
            newproject = new Projectile(level, fightscene, position - new Vector2(30, 10), new Vector2(0, 0), 7, ProjectileType.cat, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            // Only this upper cat has catprotectwranglerabove set, and the flag is set before the
            // cat is added to either list.
            newproject.catprotectwranglerabove = true;
            projectiles.Add(newproject);
            fightscene.Projectiles.Add(newproject);
            // Set after both cats have been spawned and registered.
            controlscats = true;
            name = "IHugzEveryCat1337";
            givesexperience = 100;
            dropfruitbeforedeathchance = 3;
            overridebossmultiplier = true;
        }
        /// <summary>
        /// Long stat block like the Leaker's but faster and sturdier: RunSpeed 120, WalkSpeed 60,
        /// dash speed 140 and 150 health. Its attack_spindash of 80 is the only positive spin dash
        /// value in this file.
        /// </summary>
        public void InitiateChetDoable()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, Color.White,
                (int)torso.X, (int)torso.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.Teal, shadow, this);

            lifebaryextraoffset = 2;

            collisionsize = 1;
            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;
            pointanimation = 40;
            tauntanimation1 = 41;
            tauntanimation2 = 42;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;
            knockoutAnimation = 8; // lying on side
            knockouttodeathAnimation = 34; // lying on side on the ground
            deadAnimation = 7; // lying on back
            chargeAnimation = 87; // the "snipe"
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10; // squatting to getting up frames
            downanimation = 9;
            getbackuptocounteranimation = 68;
            RunSpeed = 120;
            WalkSpeed = 60;
            dashattackspeed = 140;
            maxsenseTime = .5f;
            maxsenseTime2 = 2f;
            maxescapeholdTime = .25f;
            maxhealth = 150;
            givesexperience = 50;
            kodamagelimit = 45;
            name = "Chet Doable";
            // Twice the preferred range of 10 used by the Leaker, Bobjuzz, HipHop and the Vampire.
            PreferredAttackRange = 20;
            strengthrequiredtograb = 15;
            standingjumpchance = 40;
            JumpKickDefense = 70;
            DashDefense = 70;
            BeeDefense = 0;
            StrikeDefense = 40;
            StompDefense = 50;
            ProjectileDefense = 30;
            ProjectileKnockBack = 15;
            knockbackopponent = 20;
            ChargeRange = 4;
            ChargeStrength = 25;
            CounterAttack = 20;
            wigglestoescape = 20;
            Strength = 35;
            ChanceOfCombo = 80;
            throwscocktails = false;
            spinkicks = true;
            attack_jumpkick = 60;
            attack_spindash = 80;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;
            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;
            // Weight 12 sits between HipHop's and the Vampire's 5 and the Leaker's and Bobjuzz's
            // 20.
            weight = 12;
            snipetendancy = 0;

            // Two units up, one more than the Leaker's offset.
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);

            overridebossmultiplier = true; // makes this a boss that follows regular boss rules

            dropfruitbeforedeathchance = 3;
        }








        /// <summary>
        /// Long stat block close to Chet Doable's. It has a lower StrikeDefense of 10 and weight 5,
        /// and it sets Escapability to 20, which the Leaker, Bobjuzz, Chet Doable and Vampire
        /// blocks leave unchanged.
        /// </summary>
        public void InitiateHipHop()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, Color.White,
                (int)torso.X, (int)torso.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.Teal, shadow, this);

            lifebaryextraoffset = 2;

            collisionsize = 1;
            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;
            pointanimation = 40;
            tauntanimation1 = 41;
            tauntanimation2 = 42;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;
            knockoutAnimation = 8; // lying on side
            knockouttodeathAnimation = 34; // lying on side on the ground
            deadAnimation = 7; // lying on back
            chargeAnimation = 87; // the "snipe"
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10; // squatting to getting up frames
            downanimation = 9;
            getbackuptocounteranimation = 68;
            RunSpeed = 100;
            WalkSpeed = 60;
            dashattackspeed = 140;
            // A slightly shorter maxsenseTime than the 0.5 used by the other long blocks, matching
            // Jill's 0.45.
            maxsenseTime = .45f;
            maxsenseTime2 = 2f;
            maxescapeholdTime = .25f;
            maxhealth = 100;
            givesexperience = 50;
            kodamagelimit = 50;
            name = "HipHop";
            PreferredAttackRange = 10;
            strengthrequiredtograb = 35;
            standingjumpchance = 20;
            JumpKickDefense = 30;
            DashDefense = 30;
            BeeDefense = 0;
            StrikeDefense = 10;
            StompDefense = 50;
            ProjectileDefense = 20;
            ProjectileKnockBack = 20;
            knockbackopponent = 20;
            ChargeRange = 4;
            ChargeStrength = 25;
            CounterAttack = 20;
            wigglestoescape = 20;
            Strength = 25;
            ChanceOfCombo = 80;
            throwscocktails = false;
            spinkicks = true;
            attack_jumpkick = 60;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;
            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;
            weight = 5;
            snipetendancy = 0;
            Escapability = 20;

            fightAnimation.HeadDrawOffset = new Vector2(0, -2);

            overridebossmultiplier = true;

            dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Sets up a gun-carrying kind on top of existing values, with every tint passed to
        /// PersonAnimation set to Color.Black.
        /// </summary>
        public void InitiateDarkAssaultRifleShooter()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Black,
                (int)flesh.X, (int)flesh.Y, Color.Black,
                (int)torso.X, (int)torso.Y, Color.Black, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.Black, shadow, this);

            // CounterAttack 2 is the lowest counter value set in this file.
            loottype = 4;
            CounterAttack = 2;

            likesguns = 100;
            // Creates an object through the fight scene at this person's current position, passing
            // the value 42 and this person. The next line then marks the person as holding an
            // object. ZombieSoldier runs the same two steps with the same value.
            fightscene.AddObject(position, 4 * 10 + 2, null, this);
            isHoldingObject = true;

            // Animations 57 and 58 replace the usual idle, walk, run and jump numbers: run reuses
            // the walk animation 58, and jump reuses the idle animation 57.
            idleanimation = 57; //57
            walkanimation = 58; //58
            runanimation = 58;
            jumpanimation = 57;
            kodamagelimit = 15;
            // This second assignment overwrites the one above, so the knockout limit in effect is
            // 995.
            kodamagelimit = 995;
            maxhealth = 100;
            maxsenseTime2 = 3.5f;
            ChargeRange = 10; // make them actually want to aim first
        }

        /// <summary>
        /// Sets up a large kind named Big Psycho. It uses animation numbers 82 to 101 for
        /// knockdown, stomp, getting up, death and grabbing, together with a collision size of 2
        /// and a huge-grab attack. HugeMilkBot uses the same animation numbers.
        /// </summary>
        public void InitiateHugeDarkGiant()
        {
            name = "Big Psycho";
            bodysizedrawoffset = 4;
            // bodysize must be set before the constructor below, because it is the first argument;
            // the 2 and 1 passed there in place of the usual 0s go with this larger body.
            bodysize = 3;
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.Black,
                (int)flesh.X, (int)flesh.Y, Color.Black,
                (int)torso.X, (int)torso.Y, Color.Black, 1,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.Black, shadow, this);
            loottype = 3;
            maxhealth = 400;
            Strength = 56;
            CounterAttack = 55;
            ChanceOfCombo = 50;
            StrikeDefense = 24;
            kodamagelimit = 26;
            JumpKickDefense = 40;
            standingjumpchance = 0;
            strengthrequiredtograb = 50;
            weight = 50;



            knockoutAnimation = 83; // lying on side
            knockouttodeathAnimation = 85; // lying on side on the ground
            downanimation = 84;
            stompedAnimation = 93;
            getbackuptocounteranimation = 101;
            getbackupanimation = 97;
            deadAnimation = 82; // lying on back
            collisionsize = 2;
            ProjectileKnockBack = 25;
            // Written with this capitalization, as in HugeMilkBot, while the long stat blocks
            // write knockbackopponent.
            KnockBackOpponent = 101;
            tauntanimation1 = 86;
            tauntanimation2 = 86;
            ChargeRange = 8;
            // The preferred attack range of 75 is far larger than the ChargeRange of 8.
            PreferredAttackRange = 75;
            maxsenseTime = 1;
            grabAnimation = 92;
            // Only the first huge grab is given a value; the second and third keep whatever they
            // already held.
            attack_hugegrab1 = 100;
            grab_probabilty = 50;
            charge_probability = 10;
            grabjumpkicker_probability = 20;
            givesexperience = 100;
            
        }
        /// <summary>
        /// Lighter Milkman with the same white tints, name, loot type 5 and likesguns of 80. It has
        /// 120 health instead of 800, and its knockout limit varies from one instance to the next.
        /// </summary>
        public void InitiateMilkmanDouble()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, Color.White,
                (int)torso.X, (int)torso.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.White, shadow, this);
            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 20;
            // Adds a fight-scene random draw to 50, so a draw of 30 gives a limit of 80.
            kodamagelimit = 50 + fightscene.GetRandom();
            maxhealth = 120;
            JumpKickDefense = 30;
            attack_jumpkick = 30;
            ProjectileDefense = 25;
            likesguns = 80;
            name = "Milkman";
        }

        /// <summary>
        /// Milkman with the highest maxhealth set in this file (800), a knockout limit of 152,
        /// ProjectileDefense 95 and JumpKickDefense 90. It shares its name with the lighter
        /// variant, so the two are told apart only by their values.
        /// </summary>
        public void InitiateMilkman()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, Color.White,
                (int)torso.X, (int)torso.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.White, shadow, this);
            loottype = 5;
            CounterAttack = 80;
            StrikeDefense = 70;
            kodamagelimit = 152;
            maxhealth = 800;
            JumpKickDefense = 90;
            attack_jumpkick = 90;
            ProjectileDefense = 95;
            likesguns = 80;
            knockbackopponent = 75;
            attack_flashkick = 90;
            name = "Milkman";
            Escapability = 50;
            strengthrequiredtograb = 25;
            // The Milkman is the only kind in this file that sets this flag.
            NeverShowLifeBar = true;
        }
        /// <summary>
        /// Giant-sized like Big Psycho, with bodysize set before the animation is built, but with
        /// larger numbers: kodamagelimit 99999, strengthrequiredtograb and weight of 150, and grab
        /// and stomp probabilities of 90.
        /// </summary>
        public void InitiateHugeMilkBot()
        {
            Color milkcolor = new Color(255, 233, 127);
            Color darkgrey = new Color(28, 28, 28);
            name = "MilkBot";
            bodysize = 3;
            bodysizedrawoffset = 4;
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // The constructor gets the same 2 and 1 as Big Psycho, but white tints in every slot.
            fightAnimation = new PersonAnimation
            (bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White,
            (int)flesh.X, (int)flesh.Y, Color.White,
            (int)torso.X, (int)torso.Y, Color.White, 1,
                Global.AnimationManager.GetRandomLegs(Type),
            Color.White, shadow, this);
            maxhealth = 600;
            MaxPain = 30;
            Strength = 80;
            CounterAttack = 85;
            ChanceOfCombo = 70;
            StrikeDefense = 84;
            // Far above any other knockout limit set in this file.
            kodamagelimit = 99999;
            JumpKickDefense = 25;
            standingjumpchance = 0;
            strengthrequiredtograb = 150;
            weight = 150;

            knockoutAnimation = 83; // lying on side
            knockouttodeathAnimation = 85; // lying on side on the ground
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82; // lying on back
            collisionsize = 2;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 101;
            // Both taunt slots are set to 0, the same number this method gives the idle
            // animation's defaults in the long stat blocks.
            tauntanimation1 = 0;
            tauntanimation2 = 0;
            ChargeRange = 70;
            PreferredAttackRange = 55;
            maxsenseTime = .25f;
            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 90;
            charge_probability = 10;
            wigglestoescape = 90;
            grabjumpkicker_probability = 50;
            givesexperience = 150;
            Escapability = 5;
            // Reads chargeAnimation at this point. This method never assigns chargeAnimation, so
            // the run animation becomes whatever charge animation the person already had, and a
            // later change to chargeAnimation does not carry over.
            runanimation = chargeAnimation;
            dashattackspeed = 200;


            bloodtype = 1;



            // Animation 117 is used both as the default idle animation and as the current one, so
            // the bot starts in it.
            defaultidleanimation = 117;
            idleanimation = 117;



            groundshakingstomp_probability = 90;

            // A value of 5, against the 3 used by the named bosses above.
            dropfruitbeforedeathchance = 5;

        }

        /// <summary>
        /// Randomizes a zombie's look and pace from fight-scene draws: a fixed grey tint, a leg
        /// tint from legColors, a torso tint from bodyColors, a loot type and a walk speed. Combat
        /// fields it does not list keep their earlier values.
        /// </summary>
        public void InitiateZombie()
        {
            // bloodcolor
            int maxbloodcolors = 10;
            int bloodcolorstart = fightscene.GetRandom();
            while (bloodcolorstart > maxbloodcolors - 1) bloodcolorstart = bloodcolorstart - maxbloodcolors;
            Color headcolor = new Color(150, 150, 150);
            // The leg index uses maxbloodcolors as its bound. It subtracts 10 until the index is 9
            // or less, so a draw of 37 becomes 27, 17 and then 7, which selects legColors[7]. This
            // needs a non-negative draw and at least 10 entries in legColors.
            int legcolorstart = fightscene.GetRandom();
            while (legcolorstart > maxbloodcolors - 1) legcolorstart = legcolorstart - maxbloodcolors;
            Color legcolor = legColors[legcolorstart];
            int maxtorsocolors = 20;
            // The torso index wraps the same way with a bound of 20: a draw of 45 becomes 25 and
            // then 5. bodyColors needs at least 20 entries.
            int torsocolorstart = fightscene.GetRandom();
            while (torsocolorstart > maxtorsocolors - 1) torsocolorstart = torsocolorstart - maxtorsocolors;
            Color torsocolor = bodyColors[torsocolorstart];
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // headcolor goes into the slot right after the flesh coordinates, the same slot where
            // the Vampire passes the same grey.
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, headcolor,
                (int)torso.X, (int)torso.Y, torsocolor, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                legcolor, shadow, this);
            // Reduced in steps of 5 while above 5. A draw of 13 becomes 8 and then 3, and a draw
            // of 10 becomes 5, so any positive draw ends between 1 and 5.
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype = loottype - 5;
            // Integer division by 8: a draw of 40 adds 5, giving a walk speed of 30.
            WalkSpeed = 25 + fightscene.GetRandom() / 8;
            charge_probability = 0;
            // Walk animation 105 is shared with the female zombie.
            walkanimation = 105;
            Strength = 9;
            tauntdialog1 = "BRAINS!";
            downdialog1 = "ARGG!";
            downdialog2 = "GARGH!";
            follows = 100;
        }
        /// <summary>
        /// Long stat block like the Leaker's but with weaker defense: StrikeDefense 10 and no
        /// projectile defense. The slot after the flesh coordinates is grey, and the legs take a
        /// dark (32, 32, 32) tint.
        /// </summary>
        public void InitiateVampire()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, new Color(150, 150, 150),
                (int)torso.X, (int)torso.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                new Color(32, 32, 32), shadow, this);

            collisionsize = 1;
            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;
            pointanimation = 40;
            tauntanimation1 = 41;
            tauntanimation2 = 42;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;
            knockoutAnimation = 8; // lying on side
            knockouttodeathAnimation = 34; // lying on side on the ground
            deadAnimation = 7; // lying on back
            chargeAnimation = 87; // the "snipe"
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10; // squatting to getting up frames
            downanimation = 9;
            getbackuptocounteranimation = 68;
            RunSpeed = 100;
            WalkSpeed = 40;
            dashattackspeed = 100;
            maxsenseTime = .5f;
            maxsenseTime2 = 2f;
            maxescapeholdTime = .25f;
            maxhealth = 100;
            givesexperience = 50;
            kodamagelimit = 35;
            name = "Vampire";
            PreferredAttackRange = 10;
            // A value of 7, the lowest strengthrequiredtograb set in this file.
            strengthrequiredtograb = 7;
            standingjumpchance = 60;
            JumpKickDefense = 10;
            DashDefense = 10;
            BeeDefense = 0;
            StrikeDefense = 10;
            StompDefense = 20;
            ProjectileDefense = 0;
            ProjectileKnockBack = 10;
            knockbackopponent = 20;
            ChargeRange = 4;
            ChargeStrength = 25;
            CounterAttack = 5;
            wigglestoescape = 20;
            Strength = 10;
            ChanceOfCombo = 30;
            throwscocktails = false;
            spinkicks = true;
            attack_jumpkick = 60;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;
            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;
            weight = 5;
            snipetendancy = 0;

            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
            // Both taunt slots get the same line, so whichever taunt is chosen shows that line.
            tauntdialog1 = "BLOOD!";
            tauntdialog2 = "BLOOD!";

            downdialog1 = "";
            downdialog2 = "";
        }

        /// <summary>
        /// Uses white tints in every slot and changes only the loot, counter, spin kick, jump-kick
        /// and strength fields plus the down lines; everything else keeps its prior value.
        /// </summary>
        public void InitiateGreenSkull()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, Color.White,
                (int)torso.X, (int)torso.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.White, shadow, this);
            loottype = 5;
            CounterAttack = 30;
            spinkicks = true;
            JumpKickDefense = 50;
            attack_jumpkick = 80;
            Strength = 20;
            downdialog1 = "";
            downdialog2 = "";
        }

        /// <summary>
        /// Gives a zombie a gun and a random uniform: grey in the slot after the flesh coordinates,
        /// with the torso and legs each either SandyBrown or Olive.
        /// </summary>
        public void InitiateZombieSoldier()
        {
            Color headcolor = new Color(150, 150, 150);
            int torsocolorstart = fightscene.GetRandom();
            Color torsocolor = Color.SandyBrown;
            // Each color uses its own fight-scene draw. The torso turns Olive when its draw
            // exceeds 35, and the legs do when theirs exceeds 50; otherwise each stays SandyBrown,
            // so the torso and legs can differ.
            if (fightscene.GetRandom() > 35) torsocolor = Color.Olive;
            Color legcolor = Color.SandyBrown;
            if (fightscene.GetRandom() > 50) legcolor = Color.Olive;
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, headcolor,
                (int)torso.X, (int)torso.Y, torsocolor, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                legcolor, shadow, this);
            loottype = 3;
            WalkSpeed = 40;
            JumpKickDefense = 20;
            maxhealth = 90;
            kodamagelimit = 35;
            // maxknockdowns is set only for this kind in this file.
            maxknockdowns = 5;
            maxsenseTime = .75f;
            StrikeDefense = 5;
            CounterAttack = 5;
            attack_jumpkick = 10;
            likesguns = 100;
            // Same held-object steps and value as the dark rifle shooter, followed by the same 57
            // and 58 animation numbers.
            fightscene.AddObject(position, 4 * 10 + 2, null, this);
            isHoldingObject = true;
            idleanimation = 57; //57
            walkanimation = 58; //58
            runanimation = 58;
            jumpanimation = 57;
            maxsenseTime2 = 2f;

            tauntdialog1 = "BRAINS!";
            downdialog1 = "";
            downdialog2 = "ARR!";
        }

        /// <summary>
        /// Combines Jill's look (Yellow torso, Blue legs, woman flag and taunt animation 72) with
        /// the zombie's random loot, random walk speed, walk animation 105 and follows value. It
        /// also adds a grab probability of 80.
        /// </summary>
        public void InitiateZombieFemale()
        {
            Vector2 torso = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation
                (bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)flesh.X, (int)flesh.Y, Color.White,
                (int)torso.X, (int)torso.Y, Color.Yellow, 0,
                Global.AnimationManager.GetRandomLegs(Type),
                Color.Blue, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 2;
            kodamagelimit = 22;
            JumpKickDefense = 20;
            maxhealth = 59;
            isWoman = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            // The loot type that takes effect comes from this draw, reduced into the range 1 to 5
            // for any positive draw in the same way as the zombie's.
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype = loottype - 5;
            // Same formula as the zombie: a draw of 16 gives 25 + 2 = 27.
            WalkSpeed = 25 + fightscene.GetRandom() / 8;
            grab_probabilty = 80;
            charge_probability = 0;
            walkanimation = 105;
            follows = 100;
            tauntdialog1 = "BRAINS!";

            downdialog1 = "ARGG!";
            downdialog2 = "";
        }


    }
}
