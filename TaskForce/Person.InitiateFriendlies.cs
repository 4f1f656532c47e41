/*
 * Sets up a range of non-hostile and supporting characters on a Person. Each method builds
 * fightAnimation from a head, body, flesh and legs picked by Type, with tint colours that are
 * either fixed or rolled. It then overwrites a chosen set of stat, animation-index and flag
 * fields. Any field a method does not assign keeps the value it had before the call. The methods
 * read Type, bodysize, shadow, position and fightscene, so these must be set first; some also call
 * fightscene.GetRandom for colours, loot or a carried item, and the rest use only the
 * AnimationManager picks.
 */
using System;
using Microsoft.Xna.Framework;
namespace TaskForce {
    partial class Person {
        /// <summary>
        /// Sets light defences and slow walking, may give a non-boss a thrown item, builds an
        /// animation with every tint slot White, then rolls the loot type and the chance of a jump
        /// kick.
        /// </summary>
        public void InitiateLeatherDaddy()
        {
            JumpKickDefense = 10;
            WalkSpeed = 30;
            StrikeDefense = 60;
            snipetendancy = 100;
            // Bosses skip the carried-item roll, so their animation indices and maxhealth stay as
            // they were before this call.
            if (isBoss == false)
            {
                // Only a roll below 25 arms the person. A second roll then splits three ways: b=10
                // gives a Bullet, b=50 a Grenade, and b=66 or higher a Cocktail.
                if (fightscene.GetRandom() < 25)
                {
                    int b = fightscene.GetRandom();
                    if (b < 33) fightscene.AddObject(position, (int)ObjectType.Bullet, null, this);
                    else if (b < 66) fightscene.AddObject(position, (int)ObjectType.Grenade, null, this);
                    else fightscene.AddObject(position, (int)ObjectType.Cocktail, null, this);
                    // The flag is set right after AddObject so the person's state matches the
                    // object the scene has just been given.
                    isHoldingObject = true;
                    // These are the same idle, walk, run and jump indices that the armed branch of
                    // InitiateConstructionWorker uses.
                    idleanimation = 22;
                    walkanimation = 23;
                    runanimation = 23;
                    jumpanimation = 22;
                    maxsenseTime = .75f;
                    // Integer division makes this 11, and maxhealth 33 replaces the earlier value
                    // only on this armed path.
                    kodamagelimit = 55 / 5;
                    maxhealth = 33;
                }
            }
            int a;
            a = fightscene.GetRandom();
            while (a > 8) a -= 8;
            Vector2 body;
            Vector2 flesh;
            // GetRandomBody and GetRandomFlesh return Vector2 pairs whose components are cast to
            // int in the constructor call, so any fraction is dropped (3.7 becomes 3).
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            // Subtracting 5 until the value is at most 5 folds the roll down: 17 becomes 12, then
            // 7, then 2, while 0 through 5 pass unchanged.
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;
            // Only a roll above 75 sets attack_jumpkick to 10. Otherwise it keeps its previous
            // value.
            if (fightscene.GetRandom() > 75)attack_jumpkick = 10;

        }
        /// <summary>
        /// Rolls leg and body tints from the colour tables, leaves the flesh untinted, sets
        /// strength, grab threshold and health, and then may arm the person the same way as
        /// InitiateLeatherDaddy but without a boss check.
        /// </summary>
        private void InitiateConstructionWorker()
        {
            int a, b;
            Color flcolor = Color.White;
            a = fightscene.GetRandom();
            while (a > 9) a -= 10;
            Color lecolor = legColors[a];
            b = fightscene.GetRandom();
            while (b > 19) b -= 20;
            Color bocolor = bodyColors[b];
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // flcolor fills the two slots beside the head and flesh, bocolor the slot after the
            // body coordinates, and lecolor the slot after the legs.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), flcolor, (int)flesh.X, (int)flesh.Y, flcolor, (int)body.X, (int)body.Y, bocolor, 0, Global.AnimationManager.GetRandomLegs(Type), lecolor, shadow, this);
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;
            Strength = 30;
            strengthrequiredtograb = 17;
            // Health is set to 45 before the armed roll so that branch can raise it to 53. Moving
            // this line after the branch would always leave 45.
            maxhealth = 45;
            if (fightscene.GetRandom() < 25)
            {
                // Same three-way split as before: o=20 gives a Bullet, o=40 a Grenade, and o=80 a
                // Cocktail.
                int o = fightscene.GetRandom();
                if (o < 33) fightscene.AddObject(position, (int)ObjectType.Bullet, null, this);
                else if (o < 66) fightscene.AddObject(position, (int)ObjectType.Grenade, null, this);
                else fightscene.AddObject(position, (int)ObjectType.Cocktail, null, this);
                isHoldingObject = true;
                idleanimation = 22;
                walkanimation = 23;
                runanimation = 23;
                jumpanimation = 22;
                maxsenseTime = .75f;
                kodamagelimit = 55 / 5;
                maxhealth = 53;
            }
        }
        
        /// <summary>
        /// Builds a fixed-look figure with Color.Green in the second tint slot and a fixed loot
        /// type of 3 rather than a rolled one. It sets jump and spin-dash values, and marks the
        /// person as a non-enemy whose life bar is hidden.
        /// </summary>
        public void InitiateLabTech()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.Green, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            name = "Technician";
            loottype = 3;
            CounterAttack = 10;
            spinkicks = true;
            attack_jumpkick = 10;
            attack_spindash = 20;
            isEnemy = false;
            NeverShowLifeBar = true;
        }
        /// <summary>
        /// Defines a complete fighter profile without calling fightscene, so nothing here is random
        /// except the parts AnimationManager picks. It sets animation indices, speeds, timers,
        /// health, experience, defences and attack weights, then sets many options to zero, false
        /// or -100 one by one.
        /// </summary>
        public void InitiateEvilPageantContestant()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            isWoman = true;
            // Setting the idle, default idle and hold idle indices to the same 0 means a switch
            // among these three fields does not change the animation drawn.
            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;
            pointanimation = 40;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;
            knockoutAnimation = 8;
            knockouttodeathAnimation = 34;
            deadAnimation = 7;
            chargeAnimation = 87;
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10;
            downanimation = 9;
            getbackuptocounteranimation = 68;
            RunSpeed = 150;
            WalkSpeed = 55;
            dashattackspeed = 150;
            maxsenseTime = 1;
            maxsenseTime2 = 5;
            maxescapeholdTime = .25f;
            // maxhealth is 300 while kodamagelimit is 100, and givesexperience is 100.
            maxhealth = 300;
            givesexperience = 100;
            kodamagelimit = 100;
            name = "Miss Chaos";
            PreferredAttackRange = 10;
            strengthrequiredtograb = 5;
            standingjumpchance = 40;
            JumpKickDefense = 50;
            DashDefense = 50;
            BeeDefense = 70;
            StrikeDefense = 50;
            StompDefense = 90;
            ProjectileDefense = 50;
            ProjectileKnockBack = 0;
            knockbackopponent = 80;
            ChargeRange = 0;
            ChargeStrength = 0;
            CounterAttack = 15;
            wigglestoescape = 20;
            Strength = 25;
            ChanceOfCombo = 50;
            throwscocktails = false;
            spinkicks = true;
            attack_jumpkick = 80;
            attack_spindash = 80;
            attack_flashkick = 80;
            // Fields that are zero, false or negative are still written out because these methods
            // only change the fields they name, and a value left from before the call would
            // otherwise stay.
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
        }
        /// <summary>
        /// Builds a figure whose body and leg tints share one orange Color. It gives a very high
        /// maxhealth of 9999 together with low strike defence and counterattack, and sets a
        /// fruit-drop chance, fixed loot 5 and a jump kick value.
        /// </summary>
        public void InitiateDojoMaster()
        {
            Vector2 body;
            Vector2 flesh;
            // A single Color instance is passed to both the body and leg slots, so the two always
            // match.
            Color uniformcolor = new Color(224, 89, 0);
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, uniformcolor, 0, Global.AnimationManager.GetRandomLegs(Type), uniformcolor, shadow, this);
            loottype = 5;
            CounterAttack = 2;
            StrikeDefense = 2;
            kodamagelimit = 50;
            weight = 10;
            JumpKickDefense = 20;
            Strength = 5;
            maxhealth = 9999;
            name = "Dojo Master";
            attack_jumpkick = 10;
            dropfruitbeforedeathchance = 10;
            tauntdialog1 = "";
            tauntdialog2 = "";
        }

        /// <summary>
        /// Sets the same stats as InitiateTrainer2: loot 5, counterattack 2, strike defence 2,
        /// kodamagelimit 6, jump-kick defence 20 and maxhealth 9999. Only the DarkRed leg tint, the
        /// name and a jump-kick value in place of a flash-kick value differ.
        /// </summary>
        public void InitiateTrainer1()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.DarkRed, shadow, this);
            loottype = 5;
            CounterAttack = 2;
            StrikeDefense = 2;
            // kodamagelimit here is 6, against 50 for the method above, while maxhealth is the
            // same 9999.
            kodamagelimit = 6;
            JumpKickDefense = 20;
            maxhealth = 9999;
            name = "Badger";
            attack_jumpkick = 10;
        }
        /// <summary>
        /// Mirrors InitiateTrainer1 with a Yellow leg tint and attack_flashkick instead of
        /// attack_jumpkick, so the two trainers differ in which kick they use.
        /// </summary>
        public void InitiateTrainer2()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Yellow, shadow, this);
            loottype = 5;
            CounterAttack = 2;
            StrikeDefense = 2;
            kodamagelimit = 6;
            JumpKickDefense = 20;
            maxhealth = 9999;
            name = "Shark";
            attack_flashkick = 10;
        }

        /// <summary>
        /// Builds an untinted figure that always carries a RoundShield, with no roll involved. It
        /// uses the held-object animation indices, high jump-kick defence, a cap of five knockdowns
        /// and the riot-cop flag, and marks the person as a non-enemy while leaving the life bar
        /// setting untouched.
        /// </summary>
        public void InitiateFriendlyRiotCop()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            idleanimation = 22;
            loottype = 3;
            // maxsenseTime ends as .75 because the later assignment overwrites this .5.
            // idleanimation is likewise written twice with the same 22.
            maxsenseTime = .5f;
            WalkSpeed = 50f;
            // The shield is added to the scene before isHoldingObject is set, so the flag
            // describes an object that already exists.
            fightscene.AddObject(position, (int)ObjectType.RoundShield, null, this);
            isHoldingObject = true;
            idleanimation = 22;
            walkanimation = 23;
            runanimation = 19;
            jumpanimation = 22;
            JumpKickDefense = 90;
            maxhealth = 40;
            kodamagelimit = 9;
            maxknockdowns = 5;
            maxsenseTime = .75f;
            StrikeDefense = 10;
            CounterAttack = 5;
            isRiotCop = true;
            isEnemy = false;

        }
        /// <summary>
        /// Rolls three independent tints for flesh, legs and body, reusing the local a for each
        /// roll. It then rolls the loot type and marks the person as a talking non-enemy with a
        /// hidden life bar.
        /// </summary>
        public void InitiateCivilian()
        {
            name = "Bystander";
            int a;
            a = fightscene.GetRandom();
            while (a > 9) a -= 10;
            Color flcolor = fleshColors[a];
            a = fightscene.GetRandom();
            while (a > 9) a -= 10;
            Color lecolor = legColors[a];
            a = fightscene.GetRandom();
            while (a > 19) a -= 20;
            Color bocolor = bodyColors[a];
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // flcolor appears in both slots around the head and flesh coordinates, so the head and
            // the flesh share one rolled tone.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), flcolor, (int)flesh.X, (int)flesh.Y, flcolor, (int)body.X, (int)body.Y, bocolor, 0, Global.AnimationManager.GetRandomLegs(Type), lecolor, shadow, this);
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;
            talkanimation = 64;
            isEnemy = false;
            NeverShowLifeBar = true;
        }
        /// <summary>
        /// Builds a fixed figure with Teal body and leg tints, a talk animation and a hidden life
        /// bar. It does not assign a loot type, so loottype keeps its prior value.
        /// </summary>
        public void InitiateDoctor()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.Teal, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Teal, shadow, this);
            talkanimation = 64;
            isEnemy = false;
            NeverShowLifeBar = true;
            name = "Doctor";
        }
        /// <summary>
        /// Works like InitiateCivilian, except the flesh tint is fixed at Turquoise instead of
        /// rolled, so only the leg and body tints and the loot type vary.
        /// </summary>
        public void InitiateMutant()
        {
            name = "Worker";
            Color flcolor = Color.Turquoise;
            int a;
            a = fightscene.GetRandom();
            while (a > 9) a -= 10;
            Color lecolor = legColors[a];
            a = fightscene.GetRandom();
            while (a > 19) a -= 20;
            Color bocolor = bodyColors[a];
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), flcolor, (int)flesh.X, (int)flesh.Y, flcolor, (int)body.X, (int)body.Y, bocolor, 0, Global.AnimationManager.GetRandomLegs(Type), lecolor, shadow, this);
            // The loot fold gives values up to 5 for non-negative rolls, for example 9 becomes 4.
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;
            talkanimation = 64; 
            isEnemy = false;
            NeverShowLifeBar = true;
        }
        /// <summary>
        /// Matches InitiateFriendlyRiotCop field for field, but with maxhealth 15 instead of 40,
        /// kodamagelimit 8 instead of 9 and strike defence 3 instead of 10. It also adds
        /// talkanimation 22 and a name.
        /// </summary>
        public void InitiateWhiteHelmetRiotCop()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            idleanimation = 22;
            loottype = 3;
            maxsenseTime = .5f;
            WalkSpeed = 50f;
            fightscene.AddObject(position, (int)ObjectType.RoundShield, null, this);
            isHoldingObject = true;
            idleanimation = 22;
            talkanimation = 22;
            walkanimation = 23;
            runanimation = 19;
            jumpanimation = 22;
            JumpKickDefense = 90;
            maxhealth = 15;
            kodamagelimit = 8;
            maxknockdowns = 5;
            // This .75 overrides the .5 assigned earlier in the method, as in the friendly riot
            // cop.
            maxsenseTime = .75f;
            StrikeDefense = 3;
            CounterAttack = 5;
            isRiotCop = true;
            isEnemy = false;
            name = "Riot Cop";

        }
        /// <summary>
        /// Builds an untinted figure with the alternate black body and legs flags set,
        /// talkanimation 0, fixed loot 5 and a hidden life bar. It carries no sign.
        /// </summary>
        public void InitiateFriendlyCultist()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 5;
            altbodyblack = true;
            altlegsblack = true;
            name = "Cultist";
            talkanimation = 0;
            isEnemy = false;
            NeverShowLifeBar = true;
        }
        /// <summary>
        /// Builds a sign-carrying cultist that holds Billboard1, with the sign-holding animation
        /// indices 57 and 58 and a talk index of 61. It is flagged as an enemy but docile and not
        /// solid, with maxhealth 500 and Strength 1.
        /// </summary>
        public void InitiateSignCarryingCultist1()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y , Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 5;
            altbodyblack = true;
            altlegsblack = true;
            // The billboard object is added at this person's current position, so position must
            // already be set before this method runs.
            fightscene.AddObject(position, (int)ObjectType.Billboard1, null, this);           
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            talkanimation = 61;
            maxsenseTime2 = 3;
            // Integer division gives a kodamagelimit of 20, compared with 11 for the armed
            // variants above.
            kodamagelimit = 100 / 5;
            maxhealth = 500;
            Strength = 1;
            isDocile = true;
            isEnemy = true;
            isSolid = false;
        }
        /// <summary>
        /// Identical to InitiateSignCarryingCultist1 except that the held object is Billboard2.
        /// </summary>
        public void InitiateSignCarryingCultist2()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 5;
            altbodyblack = true;
            altlegsblack = true;
            fightscene.AddObject(position, (int)ObjectType.Billboard2, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            talkanimation = 61;
            maxsenseTime2 = 3;
            kodamagelimit = 100 / 5;
            maxhealth = 500;
            Strength = 1;
            isDocile = true;
            isEnemy = true;
            isSolid = false;
        }
        /// <summary>
        /// Identical to the two methods above except that the held object is Billboard3.
        /// </summary>
        public void InitiateSignCarryingCultist3()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 5;
            altbodyblack = true;
            altlegsblack = true;
            fightscene.AddObject(position, (int)ObjectType.Billboard3, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            talkanimation = 61;
            maxsenseTime2 = 3;
            kodamagelimit = 100 / 5;
            maxhealth = 500;
            Strength = 1;
            isDocile = true;
            isEnemy = true;
            isSolid = false;
        }
        /// <summary>
        /// Tints the body and leg slots DeepPink. Here the local named body holds that Color, while
        /// boody holds the Vector2 picked from AnimationManager.
        /// </summary>
        public void InitiateFriendlyNurseKungFu()
        {
            Color body = Color.DeepPink;
            Vector2 flesh;
            Vector2 boody;
            boody = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // boody.X and boody.Y fill the body coordinate slots, and the Color body fills both
            // the body tint and the leg tint.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)boody.X, (int)boody.Y, body, 0, Global.AnimationManager.GetRandomLegs(Type), body, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 2;
            kodamagelimit = 6;
            JumpKickDefense = 20;
            // The health works out to 290.
            maxhealth = 300 - 10;
            isWoman = true;
            attack_jumpkick = 10;
            attack_flashkick = 10;
            isEnemy = false;
            NeverShowLifeBar = true;
        }

        /// <summary>
        /// Rolls one flesh tone and uses it in all four tint slots, so the whole figure shares a
        /// single colour. No loot type is assigned.
        /// </summary>
        public void InitiateNakedCivilian()
        {
            Vector2 body;
            Vector2 flesh;
            int a;
            a = fightscene.GetRandom();
            while (a > 9) a -= 10;
            Color flcolor = fleshColors[a];
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), flcolor, (int)flesh.X, (int)flesh.Y, flcolor, (int)body.X, (int)body.Y, flcolor, 0, Global.AnimationManager.GetRandomLegs(Type), flcolor, shadow, this);
            name = "Some Naked Guy";
            isEnemy = false;
            NeverShowLifeBar = true;
        }

        /// <summary>
        /// Builds a named non-enemy with fixed White tints, loot 4, maxhealth 50 and a hidden life
        /// bar, then nudges where the head is drawn.
        /// </summary>
        public void InitiateBillGildan()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Bill Gildan";
            isEnemy = false;
            NeverShowLifeBar = true;
            // This line must follow the constructor call because it writes onto the
            // PersonAnimation just created. Run earlier, it would touch the previous
            // fightAnimation, or fail if none existed.
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }
        /// <summary>
        /// Same pattern as the method above, but with a near-black Color(32, 32, 32) leg tint and a
        /// head offset of -3 on Y instead of -2.
        /// </summary>
        public void InitiateTareanJones()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), new Color(32, 32, 32), shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Tarean Jones";
            isEnemy = false;
            NeverShowLifeBar = true;
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
        }
        /// <summary>
        /// Same pattern with RoyalBlue body and DarkBlue leg tints and a -3 head offset on Y.
        /// </summary>
        public void InitiateWinterKewl()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.RoyalBlue, 0, Global.AnimationManager.GetRandomLegs(Type), Color.DarkBlue, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Winterkewl";
            isEnemy = false;
            NeverShowLifeBar = true;
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
        }
        /// <summary>
        /// Same pattern with a Gray leg tint and a -2 head offset on Y.
        /// </summary>
        public void InitiateStenBaples()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Gray, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Sten Baples";
            isEnemy = false;
            NeverShowLifeBar = true;
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }
        /// <summary>
        /// Uses HotPink body and Black leg tints with maxhealth 60 and Strength 1. Unlike the
        /// neighbouring named characters it sets no head offset.
        /// </summary>
        public void InitiateCathy()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.HotPink, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Black, shadow, this);
            loottype = 4;
            maxhealth = 60;
            Strength = 1;
            name = "Old Spinster";
            isEnemy = false;
            NeverShowLifeBar = true;
        }
        /// <summary>
        /// Same named-character pattern with LightGreen body and LightBlue leg tints and a -2 head
        /// offset on Y.
        /// </summary>
        public void InitiatePhil()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.LightGreen, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Professor Phil";
            isEnemy = false;
            NeverShowLifeBar = true;
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }
        /// <summary>
        /// Uses the same HotPink and Black tints as InitiateCathy but keeps maxhealth at 50, leaves
        /// Strength untouched and sets no head offset.
        /// </summary>
        public void InitiateLauraKate()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.HotPink, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Black, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Laura Kate";
            isEnemy = false;
            NeverShowLifeBar = true;
        }

        /// <summary>
        /// Uses Teal body and leg tints like InitiateDoctor, with loot 4, health 50 and a -2 head
        /// offset on Y. It does not set NeverShowLifeBar, so the life bar setting keeps its prior
        /// value.
        /// </summary>
        public void InitiateOrderlyKarate()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.Teal, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Teal, shadow, this);
            loottype = 4;
            maxhealth = 50;
            isEnemy = false;
            // The offset is written after fightAnimation is rebuilt, which is the only order that
            // puts it on the new animation.
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
            name = "Orderly Karate";
        }

        /// <summary>
        /// Uses Khaki body and DarkRed leg tints with loot 4, health 50 and a -2 head offset on Y.
        /// Like the method above, it leaves NeverShowLifeBar unchanged.
        /// </summary>
        public void InitiateBenjaminSpanklin()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.Khaki, 0, Global.AnimationManager.GetRandomLegs(Type), Color.DarkRed, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Benjamin Spanklin";
            isEnemy = false;
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }

        /// <summary>
        /// Uses Gray body and Blue leg tints with loot 4, health 50 and a -2 head offset on Y. It
        /// marks the person as a non-enemy without touching the life bar flag.
        /// </summary>
        public void InitiateGlassPuncher()
        {
            Vector2 body;
            Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.Gray, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Blue, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Glass Puncher";
            isEnemy = false;
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }
    }
}
