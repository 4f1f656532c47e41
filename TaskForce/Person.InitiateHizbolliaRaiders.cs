/*
 * Sets up the stats, look and starting gear of Person enemies of this faction, and scales those
 * stats afterwards for survival mode or extra players. Each Initiate method follows the same
 * pattern. It draws random body, flesh, head and leg choices from Global.AnimationManager keyed by
 * Type, then builds a PersonAnimation from them and fixed colours. After that it overwrites combat
 * fields such as health, defences, grab and knockback values. Some variants also spawn a held
 * object or a mount through fightscene. The two Adjust methods multiply fields that an Initiate
 * method has already set, so they only have an effect when called after one.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    partial class Person
    {
        /// <summary>
        /// Builds a size-1 fighter with a fixed body cell (3, 6) and legs 30 rather than random
        /// ones. Only head and flesh are drawn at random. It is slow to knock out and hard to grab:
        /// grabbing needs 20 strength against its weight of 15.
        /// </summary>
        public void InitiateHizbolliaBigWanderer()
        {

            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            Color PantsColor = new Color(135, 35, 9);
            // bodysize is the first constructor argument below, so it must be assigned before the
            // PersonAnimation is created.
            bodysize = 1;

            fightAnimation = new PersonAnimation(bodysize, 1,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y, Color.White,
                3, 6, Color.White, 0, 30,
                Color.White,
                shadow, this);
            // None of these fields scale with player count at this point;
            // AdjustToughnessForMultiPlayer applies that scaling later.
            loottype = 3;
            Strength = 8;
            CounterAttack = 4;
            JumpKickDefense = 30;
                strengthrequiredtograb=20;
                weight = 15;
                knockbackopponent = 25;
                kodamagelimit = 25;

            maxhealth = 35;
        }
        
        /// <summary>
        /// Builds a standard-size raider. Its belt and lower-body colours are drawn independently,
        /// and it starts holding an object that fightscene creates at its position.
        /// </summary>
        public void InitiateHizbolliaRaider()
        {
            Color beltColor = Color.SandyBrown;
            // Each GetRandom call is a separate draw. For example, a first draw of 40 (over 35)
            // makes the belt Olive, and a second draw of 20 (not over 50) leaves the bottom
            // SandyBrown, so belt and bottom can differ.
            if (fightscene.GetRandom() > 35) beltColor = Color.Olive;

            Color BotColor = Color.SandyBrown;
            if (fightscene.GetRandom() > 50) BotColor = Color.Olive;
            Color PantsColor = new Color(190, 127, 63);
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            // bodysize is not assigned in this method, so the animation uses whatever size the
            // Person already had. The second argument is 0 here, where the size-1 variants pass 1.
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y,
                PantsColor,
                (int)bodyvector.X, (int)bodyvector.Y, beltColor, 0, Global.AnimationManager.GetRandomLegs(Type), BotColor,
                shadow, this);

            loottype = 5;
            CounterAttack = 20;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 20;
            JumpKickDefense = 30;
            attack_jumpkick = 10;
            ProjectileDefense = 25;
            likesguns = 100;
            maxsenseTime2 = 2;

            // position must already be set, because the object is spawned there. The null and this
            // arguments tie the new object to this Person as its holder.
            fightscene.AddObject(position, 274, null, this);
            // Set after AddObject so the holding flag matches the object that was just created.
            isHoldingObject = true;
            
            // The idle, walk and run animations are swapped to indices that differ from the
            // defaults, so this type moves with its own animation set while holding.
            idleanimation = 22;
            walkanimation = 23;
            runanimation=23;
           
        }

            /// <summary>
            /// Same appearance roll as the plain raider, but it spawns with a different object id.
            /// It has a lower knockout limit (8 instead of 12), more health (30) and a stronger
            /// counter-attack. It also overrides jumpanimation, which the plain raider leaves
            /// alone.
            /// </summary>
            public void InitiateHizbolliaRaiderWithGun()
        {
            Color beltColor = Color.SandyBrown;
            if (fightscene.GetRandom() > 35) beltColor = Color.Olive;

            Color BotColor = Color.SandyBrown;
            if (fightscene.GetRandom() > 50) BotColor = Color.Olive;
            Color PantsColor = new Color(190, 127, 63);
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y,
                PantsColor,
                (int)bodyvector.X, (int)bodyvector.Y, beltColor, 0, Global.AnimationManager.GetRandomLegs(Type), BotColor,
                shadow, this);

            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 8;
            maxhealth = 30;
            JumpKickDefense = 30;
            attack_jumpkick = 10;
            ProjectileDefense = 25;
            likesguns = 100;
        
            // Only the object id differs from the plain raider's AddObject call; position and
            // holder are passed the same way.
            fightscene.AddObject(position, 41, null, this);

            isHoldingObject = true;

            // Idle and jump share index 57, and walk and run share 58, so this type uses only two
            // animation indices for movement.
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation=57;
            maxsenseTime2 = 2;
        }

        /// <summary>
        /// Combines the raider's random colours with bodysize 1 and the larger-body flag 1 in the
        /// constructor. It carries no object. Compared with the plain raider it has more health and
        /// weight values and a higher grab threshold.
        /// </summary>
        public void InitiateHizbolliaGiantRaider()
        {

            Color beltColor = Color.SandyBrown;
            if (fightscene.GetRandom() > 35) beltColor = Color.Olive;

            Color BotColor = Color.SandyBrown;
            if (fightscene.GetRandom() > 50) BotColor = Color.Olive;
            Color PantsColor = new Color(190, 127, 63);
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            // Must come before the PersonAnimation constructor, which reads bodysize.
            bodysize = 1;
            fightAnimation = new PersonAnimation(bodysize, 1,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y,
                PantsColor,
                (int)bodyvector.X, (int)bodyvector.Y, beltColor, 0, Global.AnimationManager.GetRandomLegs(Type), BotColor,
                shadow, this);

            // JumpKickDefense and kodamagelimit are each assigned twice in this block; only the
            // last assignment to each field takes effect.
            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth =40;
            JumpKickDefense = 30;
            attack_jumpkick = 10;
            ProjectileDefense = 25;
            JumpKickDefense = 30;
            strengthrequiredtograb = 10;
            weight = 10;
            knockbackopponent = 25;
            kodamagelimit = 35;
            maxsenseTime2 = 2;


           }

        /// <summary>
        /// Builds a rider in all-white colours with a fixed body cell (3, 6) and legs 30. It then
        /// creates a mount for it through fightscene.AddMotorcycle and stores the returned
        /// reference in motorcycle.
        /// </summary>
        public void InitiateHizbolliaCamelRider()
        {

            Color beltColor = Color.White;
            Color PantsColor = Color.White;
            Color BotColor = Color.White;

            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(Type), BotColor, (int)fleshvector.X, (int)fleshvector.Y,
                BotColor,
                3, 6, Color.White, 0, 30, Color.White,
                shadow, this);

           loottype = 2;
           CounterAttack = 10;
            StrikeDefense = 5;
            kodamagelimit = 4;
            kodamage = 3;
            // Setting callingmotorcycles to 0 keeps this rider from summoning further vehicles,
            // because it already has a mount.
            callingmotorcycles = 0;
            maxhealth = 15;
            
            // The mount starts at this Person's position with velocity (-15, 0), so it moves
            // toward negative x. It is given a 68 by 48 source rectangle and ProjectileType.camel.
            motorcycle =fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0f, ProjectileType.camel,"",new Rectangle(0,0,68,48));
        }

        /// <summary>
        /// Mirrors the camel rider, with randomised body and legs, a dark top and grey trousers. It
        /// passes ProjectileType.motorcycle to the same AddMotorcycle call, with the same velocity
        /// and 68 by 48 rectangle.
        /// </summary>
        public void InitiateHizbolliaZombieMotorcycleRider()
        {
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
         
            Color tshirtcolor = new Color(7, 7, 9);
            Color PantsColor = new Color(150, 150, 150);

            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y,
                PantsColor,
                (int)bodyvector.X, (int)bodyvector.Y, Color.Gray, 0, Global.AnimationManager.GetRandomLegs(Type), tshirtcolor,
                shadow, this);

           loottype = 2;
           CounterAttack = 10;
             StrikeDefense = 5;
             kodamagelimit = 4;
             kodamage = 3;
            callingmotorcycles = 0;
            maxhealth = 15;
            motorcycle =fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0f, ProjectileType.motorcycle,"",new Rectangle(0,0,68,48));
        }


        /// <summary>
        /// Rolls which range triggers the explosion and how sensitive the trigger is. It then
        /// builds a standard-size body with fixed body cell (3, 7). Stat fields not assigned here
        /// keep their existing values.
        /// </summary>
        public void InitiateHizbolliaSuicideBomber()
        {
            Color tshirtcolor = new Color(7, 7, 9);
            Color PantsColor = new Color(190, 127, 63);

            suicidebombing = 100;
            // One draw decides the trigger mode. Values under 45 set only explodesclose, 45 to 89
            // set only explodesfar, and 90 or more set both. For example, a draw of 90 sets both
            // flags and a draw of 44 sets only the close flag.
            int rand = fightscene.GetRandom();
            if (rand<45)
                explodesclose = true;
            else if (rand<90)
                explodesfar = true;
            else
            {
                explodesclose = true;
                explodesfar = true;
            }
            // A second, independent draw is doubled. For example, a draw of 30 gives a sensitivity
            // of 60.
            suicidebombingtriggersensitivity = fightscene.GetRandom() * 2;
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            // This call passes no Color between the bodysize and head arguments that the other
            // calls use, so its argument order differs. Keep it in this shape when editing.
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y,
                PantsColor,
                3, 7, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), tshirtcolor, shadow, this);

            loottype = 4;
            snipetendancy = 100;
            StrikeDefense = 40;
        }


        /// <summary>
        /// Same rolls, flags and stats as InitiateHizbolliaSuicideBomber. Only the trouser colour
        /// changes, to grey.
        /// </summary>
        public void InitiateHizbolliaZombieSuicideBomber()
        {
            Color tshirtcolor = new Color(7, 7, 9);
            Color PantsColor = new Color(150, 150, 150);

            suicidebombing = 100;
            // The thresholds are the same as above: under 45 close only, 45 to 89 far only, 90 and
            // up both.
            int rand = fightscene.GetRandom();
            if (rand<45)
                explodesclose = true;
            else if (rand<90)
                explodesfar = true;
            else
            {
                explodesclose = true;
                explodesfar = true;
            }
            suicidebombingtriggersensitivity = fightscene.GetRandom() * 2;
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y,
                PantsColor,
                3, 7, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), tshirtcolor, shadow, this);

            loottype = 4;
            snipetendancy = 100;
            StrikeDefense = 40;
        }

        /// <summary>
        /// Builds a named size-1 boss-style enemy with 95 health. It needs 130 strength to grab,
        /// against a weight of 50. A stomp probability of 10 makes it the only sheik variant here
        /// that can do a ground-shaking stomp.
        /// </summary>
        public void InitiateHizbolliaGreenSheik()
        {
            // Assigned before the constructor so the animation is built at size 1.
            bodysize = 1;
            name = "Green Sheik";
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y,
                Color.White,
                (int)bodyvector.X, (int)bodyvector.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue,
                shadow, this);

             loottype=4;
            maxhealth = 95;
            kodamagelimit = 10;
            groundshakingstomp_probability = 10;
            attack_jumpkick = 30;
            weight = 50;
            strengthrequiredtograb = 130;
        }

        /// <summary>
        /// Same appearance as the green variant, down to the LightBlue lower colour. It has 50
        /// health, no stomp and a higher jump-kick chance of 40.
        /// </summary>
        public void InitiateHizbolliaWhiteSheik()
        {
            bodysize = 1;
            name = "White Sheik";
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y,
                Color.White,
                (int)bodyvector.X, (int)bodyvector.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue,
                shadow, this);

            loottype=4;
            maxhealth = 50; kodamagelimit=10;
            groundshakingstomp_probability = 0;
            attack_jumpkick = 40;
            weight = 50;
            strengthrequiredtograb = 130;

        }

        /// <summary>
        /// Identical to the white variant apart from its name and 70 health. It uses the same
        /// constructor arguments, so nothing in its look tells the two apart.
        /// </summary>
        public void InitiateHizbolliaZombieSheik()
        {
            bodysize = 1;
            name = "Zombie Sheik";
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y,
                Color.White,
                (int)bodyvector.X, (int)bodyvector.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue,
                shadow, this);

            loottype=4;
            maxhealth = 70; kodamagelimit=10;
            groundshakingstomp_probability = 0;
            attack_jumpkick = 40;
            weight = 50;
            strengthrequiredtograb = 130;

        }

        /// <summary>
        /// Builds a size-4 named enemy with fixed head 17 and body cell (3, 90) instead of random
        /// ones. It then adjusts the created animation directly and tunes it for stomps and grabs.
        /// </summary>
        public void InitiateHizbolliaDoomHam()
        {
            name = "Doom Ham";
             bodysize = 4;
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            bodysize = 4;
			// bodysize is 4 by the time this runs. The second argument 2 matches the other size-3
			// and size-4 bosses.
			fightAnimation = new PersonAnimation(bodysize, 2,
                    17, Color.White, 3, 2, Color.White,
                    3, 90, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.DarkKhaki,
                    shadow, this);

           
            loottype=4;
            maxhealth = 100; kodamagelimit=100; strengthrequiredtograb = 50; weight = 50;
            // picksupobjects of 0 differs from the negative values used by the other two bosses
            // that set it.
            Strength = 20; picksupobjects = 0;



            // BodyColor2 and HeadDrawOffset belong to fightAnimation, so these lines must stay
            // after the constructor call. If they ran before it, they would change the wrong
            // object or hit null.
            fightAnimation.BodyColor2 = Color.Black;
            groundshakingstomp_probability = 50;
            grab_probabilty = 90;
            // Starts the sense timer at MaxHurtTime rather than at zero.
            senseTime = MaxHurtTime;
            RunSpeed = 80f;
            WalkSpeed = 35;
            CounterAttack = 10;
            givesexperience = 80;
            // The overridebossmultiplier flag is set on each named boss that also sets
            // givesexperience to 80, here and in the next two methods.
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            fightAnimation.HeadDrawOffset = new Vector2(0f, -5f);
        }


        /// <summary>
        /// Builds a size-1 named boss with fixed body cell (3, 90), legs 29 and Tan belt colour. It
        /// has high defences against stomps and projectiles and enables spin and flash kicks. Its
        /// beltColor, PantsColor and BotColor locals are not passed to the constructor.
        /// </summary>
        public void InitiateHizbolliaTrannyAli()
        {
            Color beltColor = new Color(19, 17, 14);
            Color PantsColor = new Color(119, 57, 16);
            Color BotColor = new Color(163, 113, 44);


            bodysize = 1;
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1,
                Global.AnimationManager.GetRandomHead(Type), Color.White, 3, 1, Color.White,
                3, 90, Color.Tan, 0, 29, Color.White,
                shadow, this);

            Strength = 30;
            CounterAttack = 34;
            StrikeDefense = 32;
            kodamagelimit = 19;
            JumpKickDefense = 30;
            maxhealth = 150;
            name = "Tranny Ali";
            attack_jumpkick = 70;
            attack_flashkick = 70;
            spinkicks = true;
            StompDefense = 90;
            ProjectileDefense = 80;
            KnockBackOpponent = 50;
            ChanceOfCombo = 50;
            ProjectileKnockBack = 33;
            weight = 26;
            
            givesexperience = 80;
            Escapability = 15;
            // A negative picksupobjects value is used here, as in the next boss.
            picksupobjects = -10;
                // Grabbing needs 150 strength, well above the 26 weight.
                strengthrequiredtograb=150;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Builds a size-4 named boss with fixed head 16 and legs 18. Its near-black belt colour is
        /// passed as the final colour argument. Its stats closely match the previous boss, with
        /// more strength, health and strike defence. It adds callingscorpions = 50 and leaves out
        /// the spin and flash kicks.
        /// </summary>
        public void InitiateHizbolliaHasanNasrallah()
        {
            Color beltColor = new Color(8, 8, 8);
            Color PantsColor = new Color(119, 57, 16);
            Color BotColor = new Color(163, 113, 44);


            bodysize = 4;
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 2,
                16, Color.White, 3, 2, Color.White,
                3, 4, Color.White, 0, 18, beltColor,
                shadow, this);

            Strength = 40;
            CounterAttack = 24;
            StrikeDefense = 52;
            // With a limit of 99 it takes far more damage before a knockout than the earlier
            // bosses, whose limits are 10 to 19.
            kodamagelimit = 99;
            JumpKickDefense = 30;
            maxhealth = 160;
            name = "Hassan";
            attack_jumpkick = 70;
            StompDefense = 90;
            ProjectileDefense = 80;
            KnockBackOpponent = 50;
            ChanceOfCombo = 50;
            ProjectileKnockBack = 33;
            weight = 26;

            givesexperience = 80;
            Escapability = 15;
            picksupobjects = -10;
            strengthrequiredtograb = 150;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            callingscorpions = 50;
        
        }

        /// <summary>
        /// Builds a size-3 boss with randomised parts and the flag 1 before the legs. It replaces
        /// the whole set of knockout, stomped, getting-up, dead, taunt and grab animation indices.
        /// It is tuned to charge, grab and dash.
        /// </summary>
        public void InitiateHizbolliaGrandHizbollian()
        {
            bodysize = 3;
            // bodysizedrawoffset is set alongside bodysize 3; the next boss makes the same
            // pairing.
            bodysizedrawoffset = 4;
            name = "Grand Hizbollian";
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);     
			fightAnimation = new PersonAnimation(bodysize, 2,
                Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshvector.X, (int)fleshvector.Y, Color.White,
                (int)bodyvector.X, (int)bodyvector.Y, Color.Yellow, 1, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);

            
           
            loottype = 3;
            maxhealth = 250;
            Strength = 28;
            CounterAttack = 65;
            ChanceOfCombo=70;   
            StrikeDefense=54;
            kodamagelimit = 53;
       JumpKickDefense=75;
            // A standing jump chance of 0 turns off standing jumps for this boss.
            standingjumpchance=0f;
            strengthrequiredtograb=50;
                weight=50;

                knockoutAnimation = 83;
                knockouttodeathAnimation = 85;
                downanimation = 84;
                stompedAnimation = 93;
                getbackupanimation = 97;
                getbackuptocounteranimation = 101;
                deadAnimation = 82;
                // collisionsize = 2 enlarges its hit area compared with the default used by the
                // smaller types.
                collisionsize = 2;
                ProjectileKnockBack = 35;
                KnockBackOpponent = 101;
                tauntanimation1 = 86;
                tauntanimation2 = 86;
                ChargeRange = 8;
                PreferredAttackRange = 75;
                maxsenseTime = 0.75f;
                grabAnimation = 92;
                attack_hugegrab1 = 100;
                grab_probabilty = 50;
                charge_probability = 100;
                wigglestoescape = 30;
                grabjumpkicker_probability = 30;
                givesexperience = 90;
                Escapability = 25;

                // Copies whatever chargeAnimation holds when this line runs, because this method
                // never assigns chargeAnimation. Moving this line or changing chargeAnimation
                // afterwards can give a different run animation.
                runanimation = chargeAnimation;

                dashattackspeed = 180;
                
                // RunSpeed is 140 here. AdjustToughnessForSurvivalMode later multiplies it and
                // truncates the result to a whole number.
                RunSpeed = 140;
                groundshakingstomp_probability = 20;


        }

                /// <summary>
                /// Shares almost every stat and animation index with the previous boss. It differs
                /// by a fixed head 18 and body cell (2, 9), Green lower colour, its own taunt
                /// animations, a lifebar offset and a raised head draw offset.
                /// </summary>
                public void InitiateHizbolliaMullahDoom()
        {
            bodysizedrawoffset = 4;
            bodysize = 3;
            name = "Mullah Doom";
            Vector2 bodyvector = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshvector = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 2,
                18, Color.White, 2, 9, Color.White,
                2, 9, Color.White, 1, Global.AnimationManager.GetRandomLegs(Type), Color.Green,
                shadow, this);

                 
                // loottype and maxhealth are each assigned twice below; the later values, 3 and
                // 200, are the ones in effect.
                loottype = 3;
                maxhealth = 300;
            loottype = 3; lifebaryextraoffset = 2;
            maxhealth = 200;
                Strength = 28;
                CounterAttack = 65;
                ChanceOfCombo = 70;
                StrikeDefense = 54;
                kodamagelimit = 53;
                JumpKickDefense = 75;
                standingjumpchance = 0f;
                strengthrequiredtograb = 50;
                weight = 50;

                knockoutAnimation = 83;
                knockouttodeathAnimation = 85;
                downanimation = 84;
                stompedAnimation = 93;
                getbackupanimation = 97;
                getbackuptocounteranimation = 101;
                deadAnimation = 82;
                collisionsize = 2;
                ProjectileKnockBack = 35;
                KnockBackOpponent = 101;
                // The only animation indices that differ from the previous boss are the two taunt
                // slots.
                tauntanimation1 = 40;
                tauntanimation2 = 41;
                ChargeRange = 8;
                PreferredAttackRange = 75;
                maxsenseTime = 0.75f;
                grabAnimation = 92;
                attack_hugegrab1 = 100;
                grab_probabilty = 50;
                charge_probability = 100;
                wigglestoescape = 30;
                grabjumpkicker_probability = 30;
                givesexperience = 90;
                Escapability = 25;

                // Takes chargeAnimation's value at this moment, for the same reason as in the
                // previous boss.
                runanimation = chargeAnimation;

                dashattackspeed = 180;
                
                RunSpeed = 140;
                groundshakingstomp_probability = 20;
                // Must follow the constructor above, since it changes the new fightAnimation.
                fightAnimation.HeadDrawOffset = new Vector2(0f, -5f);

        }

        /// <summary>
        /// Scales an already initialised Person for survival mode and removes its experience
        /// reward. Each product is truncated by the int cast; for example, a multiplier of 1.5
        /// turns maxhealth 35 into 52. Calling it twice compounds the scaling.
        /// </summary>
        public void AdjustToughnessForSurvivalMode(float multiplier)
        {
            givesexperience = 0;
            // RunSpeed can be a fractional value such as 80f, but the cast drops the fraction, so
            // 80 times 1.25 gives 100 and 35 times 1.3 gives 45.
            RunSpeed = (int)(RunSpeed * multiplier);
            WalkSpeed = (int)(WalkSpeed * multiplier);
            maxhealth = (int)(maxhealth * multiplier);
            // Assigned after the new maxhealth so the Person starts at full scaled health,
            // whatever health it had before.
            health = maxhealth;
            kodamagelimit = (int)(kodamagelimit * multiplier);
            Strength = (int)(Strength * multiplier);
        }

        /// <summary>
        /// Makes enemies tougher in steps for two to four players. Any other count, including 0 or
        /// 5 and above, leaves the stats unchanged. Each extra player adds 0.2 to the health
        /// multiplier, 0.25 to the knockout-limit and jump-kick-defence multipliers, and 0.1 to the
        /// strength and counter multipliers.
        /// </summary>
        public void AdjustToughnessForMultiPlayer(int numberofplayers)
        {
            if (numberofplayers == 1) return;
            if (numberofplayers == 2)
            {
                // health is scaled on its own rather than reset to maxhealth, so a damaged Person
                // keeps about the same fraction of health. For example, with 2 players, 20 and 20
                // both become 24.
                maxhealth = (int)(maxhealth*1.2); health = (int)(health * 1.2);  
                kodamagelimit = (int)(kodamagelimit * 1.25); 
                Strength = (int)(Strength * 1.1);
                JumpKickDefense = (int)(JumpKickDefense * 1.25);
                CounterAttack = (int)(CounterAttack * 1.1);
            }
            else if (numberofplayers == 3)
            {
                maxhealth = (int)(maxhealth * 1.4); health = (int)(health * 1.4);  
                // Traced for a raider with 3 players: kodamagelimit 12 becomes 18, JumpKickDefense
                // 30 becomes 45, CounterAttack 20 becomes 24, and Strength 8 becomes 9 because 9.6
                // is truncated.
                kodamagelimit = (int)(kodamagelimit * 1.5); 
                Strength = (int)(Strength * 1.2);
                JumpKickDefense = (int)(JumpKickDefense * 1.5);
                CounterAttack = (int)(CounterAttack * 1.2);
            }
            else if (numberofplayers == 4)
            {
                // At 4 players maxhealth grows by 1.6, so 250 becomes 400. Repeated calls multiply
                // again, so this must run once per Person.
                maxhealth = (int)(maxhealth * 1.6); health = (int)(health * 1.6);  
                kodamagelimit = (int)(kodamagelimit * 1.75); 
                Strength = (int)(Strength * 1.3);
                JumpKickDefense = (int)(JumpKickDefense * 1.75);
                CounterAttack = (int)(CounterAttack * 1.3);
            }
        }
    }
}
