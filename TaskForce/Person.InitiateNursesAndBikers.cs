            /*
             * Configures one enemy variant of Person per method. Each method asks
             * Global.AnimationManager for a random head, body, flesh and legs for the current
             * Type, builds fightAnimation from them with that variant's colour tints, and then
             * overwrites combat, loot, reward and behaviour fields with fixed or random values.
             * Several variants draw numbers from fightscene.GetRandom() to pick colours, loadouts
             * or stat sets, and some spawn an object at position through fightscene.AddObject and
             * mark it as held. Every method reads Type, bodysize, shadow and, where used,
             * fightscene and position, so those must be set before the method is called.
             */
            using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace TaskForce
{
    partial class Person
    {   

        /// <summary>
        /// Red cowl variant: maroon tints on the body and legs, with moderate defences and 80
        /// health. The body and flesh Vector2 values are split into X and Y, cast to int and passed
        /// as two separate constructor arguments, the same way every method in this class does it.
        /// </summary>
        public void InitiateRedCowl()
        {
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // The constructor call takes the animation indices and tint colours in a fixed order:
            // head, then flesh X/Y, then body X/Y, then legs, with a colour after each group.
            // Changing the order of the arguments silently swaps which part gets which tint.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                   (int)body.X, (int)body.Y, Color.Maroon, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Maroon, shadow, this);
            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 80;
            JumpKickDefense = 30;
            attack_jumpkick = 10;
            ProjectileDefense = 25;

        }
        public void InitiateBlueVestBoss() // like a thug
        {
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);
            loottype = 5;
            CounterAttack = 20;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 45;
            JumpKickDefense = 20;
            name = "Elroy";
        }
        /// <summary>
        /// Green vest boss: yellow body tint and light green legs. It sets no name, and no
        /// JumpKickDefense, unlike the blue vest boss above.
        /// </summary>
        public void InitiateGreenVestBoss()
        {
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                   (int)body.X, (int)body.Y, Color.Yellow, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightGreen, shadow, this);
            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 70;
        }
        public void InitiateChemicalBoss() // like a thug
        {
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // The seventh argument here is green where most other variants in this class pass
            // white, and the body and legs are orange.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.Green,
                   (int)body.X, (int)body.Y, Color.Orange, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Orange, shadow, this);
            loottype = 5;
            CounterAttack = 50;
            StrikeDefense = 70;
            kodamagelimit = 144;
            JumpKickDefense = 80;
            maxhealth = 400;
            name = "The Foreman";


            // From here the boss gets its special-move, grab, knockback and reward tuning.
            // overridebossmultiplier is set true, as it is on the other named bosses in this class
            // that use it.
            attack_flashkick = 10;
            strengthrequiredtograb = 50f;
            knockbackopponent = 75;
            attack_jumpkick = 40;
            Strength = 35;
            StompDefense = 100;
            ChanceOfCombo = 100;
            givesexperience = 100;
            ProjectileKnockBack = 75;
            escapeholdTime = 0.2f;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 5;
            maxsenseTime = 0.45f;
        }
        /// <summary>
        /// Assigns exactly the same stats, colours and name as InitiateChemicalBoss. Any visual
        /// difference between the two can only come from the random parts that
        /// Global.AnimationManager returns for Type.
        /// </summary>
        public void InitiateCyborgChemicalBoss() // like a thug
        {
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.Green,
                (int)body.X, (int)body.Y, Color.Orange, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Orange, shadow, this);
            loottype = 5;
            CounterAttack = 50;
            StrikeDefense = 70;
            kodamagelimit = 144;
            JumpKickDefense = 80;
            maxhealth = 400;
            name = "The Foreman";
            attack_flashkick = 10;
            strengthrequiredtograb = 50f;
            knockbackopponent = 75;
            attack_jumpkick = 40;
            Strength = 35;
            StompDefense = 100;
            ChanceOfCombo = 100;
            givesexperience = 100;
            ProjectileKnockBack = 75;
            escapeholdTime = 0.2f;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 5;
            maxsenseTime = 0.45f;
        }
        public void InitiateBeachGoer()
        {
            // Reduces the random number into 1..5 by repeated subtraction. For example, 73 steps
            // down through 68, 63 and so on to 3. A result of 0 or less skips the loop, and the
            // switch then matches no case, so none of the variant stats below are applied.
            int x = fightscene.GetRandom();
            while (x > 5) x -= 5;
            // Each case is a different beach-goer loadout. Cases 1 and 4 only change jump-kick
            // defence. Case 2 is a slower sniper with high strike defence. Case 3 is an object
            // carrier. Case 5 is a faster, tougher variant.
            switch (x)
            {
                case 1:
                    JumpKickDefense = 10;
                    break;
                case 2:
                    WalkSpeed = 40;
                    StrikeDefense = 60;
                    snipetendancy = 100;
                    break;
                case 3:
                    // A second, independent roll picks which object to spawn: below 33 gives
                    // object 9, below 66 gives 10, and anything else gives 11. For example, a
                    // value of 50 spawns object 10.
                    int value = fightscene.GetRandom();
                    if (value < 33) fightscene.AddObject(position, 9, null, this);
                    else if (value < 66) fightscene.AddObject(position, 10, null, this);
                    else fightscene.AddObject(position, 11, null, this);
                    WalkSpeed = 30;
                    // Marking the person as holding something goes together with switching idle
                    // and jump to animation 22 and walk and run to 23. InitiateBiker uses the same
                    // pairing when it spawns an object.
                    isHoldingObject = true;
                    idleanimation = 22;
                    walkanimation = 23;
                    runanimation = 23;
                    jumpanimation = 22;
                    maxsenseTime = 0.75f;
                    kodamagelimit = 11;
                    maxhealth = 33;
                    break;
                case 4:
                    JumpKickDefense = 60;
                    break;
                case 5:
                    WalkSpeed = 50;
                    kodamagelimit = 12;
                    maxhealth = 38;
                    break;
            }
            altbodyblack = true;
            int y = fightscene.GetRandom();
            while (y > 9) y -= 10;
            Color skin = fleshColors[y];
            // The boxer trim, flesh and leg tints all reuse the skin colour, so the whole figure
            // is tinted one tone. altbodyblack is set just above.
            Color boxertrim = skin;
            
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), skin, (int)flesh.X, (int)flesh.Y, skin,
                (int)body.X, (int)body.Y, boxertrim, 0, Global.AnimationManager.GetRandomLegs(Type), skin, shadow, this);
            // Loot type is rolled with the same reduce-by-5 loop, so a positive roll gives 1..5.
            // For example, 12 gives 2.
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;

            attack_jumpkick = 10;
        }
        /// <summary>
        /// Same as InitiateBeachGoer except that case 3 falls through to case 4. No object is
        /// spawned, and a roll of 3 gives the jump-kick-defence loadout instead.
        /// </summary>
        public void InitiateBeachGoerNoWeapon()
        {
            int x = fightscene.GetRandom();
            while (x > 5) x -= 5;
            switch (x)
            {
                case 1:
                    JumpKickDefense = 10;
                    break;
                case 2:
                    WalkSpeed = 40;
                    StrikeDefense = 60;
                    snipetendancy = 100;
                    break;
                case 3:
                case 4:
                    JumpKickDefense = 60;
                    break;
                case 5:
                    WalkSpeed = 50;
                    kodamagelimit = 12;
                    maxhealth = 38;
                    break;
            }
            altbodyblack = true;
            int y = fightscene.GetRandom();
            while (y > 9) y -= 10;
            Color skin = fleshColors[y];
            Color boxertrim = skin;

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), skin, (int)flesh.X, (int)flesh.Y, skin,
                (int)body.X, (int)body.Y, boxertrim, 0, Global.AnimationManager.GetRandomLegs(Type), skin, shadow, this);
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;

            attack_jumpkick = 10;
        }

        /// <summary>
        /// Only builds an all-white animation and sets loot type 4 and a low counterattack. Every
        /// other stat keeps whatever value it had before the call.
        /// </summary>
        public void InitiateSuitBoss1() // the palooka with the glasses
        {

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                   (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 5;
        }
        public void InitiateDerbyGirl()
        {
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // Every tint is white, so the look comes entirely from the random textures chosen for
            // Type.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                   (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 2;
            kodamagelimit = 6;
            JumpKickDefense = 20;
            maxhealth = 9999;
            isWoman = true;
        }
        public void InitiateDerbyGirlBlack()
        {
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // Outside scene type 77, the look is random like the other variants.
            if (fightscene.Type != 77) // origional fightscene
            {
                fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                       (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            }
            else // nc mall
            {
                // In scene type 77, the body indices 0 and 40 and the legs index 31 are fixed
                // instead of random, and the body tint is yellow. Only the head and flesh are
                // still picked at random.
                fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                    0, 40, Color.Yellow, 0, 31, Color.White, shadow, this);
            }
            // The stats match InitiateDerbyGirl except for a much lower maxhealth (45). This
            // variant also adds the spin-dash attack and taunt animation 72.
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 2;
            kodamagelimit = 6;
            JumpKickDefense = 20;
            maxhealth = 45;
            isWoman = true;
            attack_spindash = 10;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
        }
        public void InitiateNurse()
        {
            // One roll picks the dress tint from four bands. Below 25 gives DarkMagenta, below 50
            // gives LightBlue, and below 75 gives SkyBlue. Anything else keeps DeepPink. For
            // example, a roll of 60 gives SkyBlue.
            int rand = fightscene.GetRandom();
            Color greendress = Color.DeepPink;
            if (rand < 25) greendress = Color.DarkMagenta;
            else if (rand < 50) greendress = Color.LightBlue;
            else if (rand < 75) greendress = Color.SkyBlue;
            
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, greendress, 0, Global.AnimationManager.GetRandomLegs(Type), greendress, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 2;
            kodamagelimit = 6;
            JumpKickDefense = 20;
            maxhealth = 29;
            isWoman = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            // With picksupobjects at 0, this nurse is set not to pick up objects.
            picksupobjects = 0;
        }
        public void InitiateNurseWithCocktails()
        {
            Color greendress = Color.Red;
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            // The red tint is applied to both the body and the legs.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                   (int)body.X, (int)body.Y, greendress, 0, Global.AnimationManager.GetRandomLegs(Type), greendress, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 2;
            kodamagelimit = 6;
            JumpKickDefense = 20;
            maxhealth = 29;
            isWoman = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            throwscocktails = true;
            // The next line dereferences HeldObject, so that field must be non-null once this
            // AddObject call returns. The cocktail is spawned held and then switched inactive.
            fightscene.AddObject(position, (int)ObjectType.Cocktail, null, this);
            HeldObject.IsActive = false;
            snipetendancy = 100;
            // This assignment overrides the StrikeDefense of 2 set above, so the final value is
            // 45.
            StrikeDefense = 45;
            ChargeRange = 12;
            picksupobjects = 0;
        }
        public void InitiateTeenGirl()
        {
            // A single roll drives both the dress and the leg colours, so the two are linked. A
            // roll of 10 gives a DarkMagenta dress with Blue legs, 30 gives LightBlue for both, 60
            // gives SkyBlue for both, and 75 or more gives a DeepPink dress with White legs.
            int rand = fightscene.GetRandom();
            Color greendress = Color.DeepPink;
            if (rand < 25) greendress = Color.DarkMagenta;
            else if (rand < 50) greendress = Color.LightBlue;
            else if (rand < 75) greendress = Color.SkyBlue;
            Color blue = Color.White;
            if (rand < 25) blue = Color.Blue;
            else if (rand < 50) blue = Color.LightBlue;
            else if (rand < 75) blue = Color.SkyBlue;

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, greendress, 0, Global.AnimationManager.GetRandomLegs(Type), blue, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 2;
            kodamagelimit = 6;
            JumpKickDefense = 20;
            maxhealth = 29;
            isWoman = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
        }
        public void InitiateRiotCopBoss()
        {
            // The single yellow tint is applied to both the body and the legs.
            Color bluecopblue = Color.Yellow;
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, bluecopblue, 0, Global.AnimationManager.GetRandomLegs(Type), bluecopblue, shadow, this);
            // idleanimation is assigned again further down, to 120, so that later value is the one
            // that takes effect.
            idleanimation = 22;
            loottype = 3;
            ProjectileDefense = 25;
            WalkSpeed = 40;
            name = "Brick";
            JumpKickDefense = 50;
            maxhealth = 120;
            kodamagelimit = 35;
            // Along with the knockdown cap and the riot-cop flag, this boss gets a slower sense
            // time (0.75) and a guard animation shared with its idle animation.
            maxknockdowns = 5;
            maxsenseTime = 0.75f;
            StrikeDefense = 10;
            CounterAttack = 35;
            isRiotCop = true;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            Strength = 25;
            givesexperience = 60;
            // Idle, default idle and guard all use animation 120. The default keeps the stance
            // consistent whenever the idle animation is reset.
            idleanimation = 120;
            defaultidleanimation = 120;
            guardanimation = 120;
        }
        /// <summary>
        /// This boss is set up to throw ninja stars, with maxed jump-kick and flash-kick attack
        /// values (100), high strike defence and 300 health. It also gets grab, escape and dash
        /// tuning and the shared taunt animation 72.
        /// </summary>
        public void InitiateNurseKungFuBoss()
        {
            name = "Nurse Kung-Fu";
            throwsninjastars = true;
            Color greendress = Color.DeepPink;
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X,
                (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, greendress, 0, Global.AnimationManager.GetRandomLegs(Type), greendress, shadow, this);
            loottype = 4;
            CounterAttack = 15;
            maxsenseTime = 0.45f;
            StrikeDefense = 80;
            kodamagelimit = 75;
            JumpKickDefense = 40;
            maxhealth = 300;
            MaxPain = 25;
            isWoman = true;
            attack_jumpkick = 100;
            attack_flashkick = 100;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            KnockBackOpponent = 50;
            givesexperience = 100;
            // maxsenseTime2 and the escape values below add to the reaction timing set by
            // maxsenseTime above.
            maxsenseTime2 = 3;
            Escapability = 30;
            strengthrequiredtograb = 128f;
            ProjectileKnockBack = 45;
            dashattackspeed = 200f;
            maxescapeholdTime = 0.2f;
            dropfruitbeforedeathchance = 3;
            Strength = 20;
            overridebossmultiplier = true;
        }
        /// <summary>
        /// Mirrors InitiateNurseKungFuBoss with a white tint and 350 health. It does not set
        /// isWoman, MaxPain or the taunt animations, and it adds a head offset and a blood type.
        /// </summary>
        public void InitiateCyborgNurseKungFu()
        {
            name = "Cyborg Nurse Kung-Fu";
            throwsninjastars = true;
            Color greendress = Color.White;
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X,
                (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, greendress, 0, Global.AnimationManager.GetRandomLegs(Type), greendress, shadow, this);
            loottype = 4;
            CounterAttack = 15;
            maxsenseTime = 0.45f;
            StrikeDefense = 80;
            kodamagelimit = 75;
            JumpKickDefense = 40;
            maxhealth = 350;
            attack_jumpkick = 100;
            attack_flashkick = 100;
            KnockBackOpponent = 50;
            givesexperience = 100;
            maxsenseTime2 = 3;
            Escapability = 30;
            strengthrequiredtograb = 128f;
            ProjectileKnockBack = 45;
            dashattackspeed = 200f;
            maxescapeholdTime = 0.2f;
            dropfruitbeforedeathchance = 3;
            Strength = 20;
            overridebossmultiplier = true;
            // This must come after fightAnimation is constructed, because it writes into that
            // object. Under the usual screen convention of Y growing downward, a Y of -5 draws the
            // head five units higher.
            fightAnimation.HeadDrawOffset = new Vector2(0, -5);
            bloodtype = 1;
        }
        /// <summary>
        /// Tweety is built at a different size from the other variants, with tuned grab, dash and
        /// knockback values.
        /// </summary>
        public void InitiateTweety()
        {
            name = "Tweety";
            altbodyblack = true;
            // bodysize is assigned before the constructor because the constructor reads it. The
            // second constructor argument is also 1 here instead of the 0 used by every other
            // variant.
            bodysize = 1;
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            loottype = 3;
            Strength = 25;
            KnockBackOpponent = 31;
            attack_jumpkick = 20;
            grab_probabilty = 60;
            CounterAttack = 45;
            StrikeDefense = 35;
            JumpKickDefense = 30;
            DashDefense = 75;
            maxhealth = 140;
            strengthrequiredtograb = 150f;
        }
        public void InitiateStrongLuchador()
        {
            // Reduces the roll by 18 while it is above 18, so a positive roll lands in 1..18. For
            // example, 40 goes to 22 and then to 4. Index 0 of luchadorlegcolors is only reached
            // when the roll itself is 0.
            int rand = fightscene.GetRandom();
            while (rand > 18) rand -= 18;
            Color legs = luchadorlegcolors[rand];
            
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            
            // Tan is used for the body and the seventh argument, and the legs take the rolled
            // luchador colour.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.Tan,
                (int)body.X, (int)body.Y, Color.Tan, 0, Global.AnimationManager.GetRandomLegs(Type), legs, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            spinkicks = true;
            maxhealth = 100;
            altbodyblack = true;
            attack_jumpkick = 10;
            attack_flashkick = 10;
        }
        public void InitiateSuicideBomber()
        {
            // The suicide bombing value is fixed at 100. The roll that follows decides when the
            // bomber detonates.
            suicidebombing = 100;
            
            // Below 45 makes the bomber explode up close, below 90 makes it explode from far, and
            // 90 or more sets both flags. For example, a roll of 95 enables both triggers.
            int rand = fightscene.GetRandom();
            if (rand < 45) explodesclose = true;
            else if (rand < 90) explodesfar = true;
            else
            {
                explodesclose = true;
                explodesfar = true;
            }
            // The trigger sensitivity is a fresh roll doubled, so a roll of 30 gives 60.
            suicidebombingtriggersensitivity = fightscene.GetRandom() * 2;

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0,Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y,
                Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            // snipetendancy is set to 100 here, as it is for the cocktail nurse and the beach-goer
            // sniper loadout.
            snipetendancy = 100;
            StrikeDefense = 40;
        }
        public void InitiateBikerBoss()
        {
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Dark red is used for the body tint and sky blue for the legs.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                   Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                   (int)body.X, (int)body.Y, Color.DarkRed, 0, Global.AnimationManager.GetRandomLegs(Type), Color.SkyBlue, 
                   shadow, this);
            loottype = 5;
            CounterAttack = 40;
            StrikeDefense = 20;
            kodamagelimit = 12;
            maxhealth = 50;
            givesexperience = 90;
        }
        public void InitiateBiker()
        {
            int rand = fightscene.GetRandom();
            while (rand > 30) rand -= 30;
            string head = bikerheadPaths[rand];
            Color skin = Color.Black;
            Color boxer = Color.SkyBlue;
            
            // Only one of the two colours changes per roll. Below 25 sets the skin tint to
            // DarkRed, and 25 to 49 sets it to Black, the same as its starting value. At 50 or
            // above, the boxer colour becomes DarkBlue (below 75) or DarkGray instead.
            int num = fightscene.GetRandom();
            if (num < 25) skin = Color.DarkRed;
            else if (num < 50) skin = Color.Black;
            else if (num < 75) boxer = Color.DarkBlue;
            else boxer = Color.DarkGray;
            string body = "Graphics/FourPanel/Bodies/body40.birdman6";
            num = fightscene.GetRandom();
            if (num < 25) body = "Graphics/FourPanel/Bodies/body40.tattoos";
            else if (num < 50) body = "Graphics/FourPanel/Bodies/flesh401";
            else if (num < 75) body = "Graphics/FourPanel/Bodies/body40.tattoos";
            else body = "Graphics/FourPanel/Bodies/body40.birdman3";
            Color color = Color.White;
            // Rolls the tint used for the head and flesh. The bands give White, Tan, SaddleBrown
            // and White again, so both the lowest and highest quarters end up White.
            num = fightscene.GetRandom();
            if (num < 25) color = Color.White;
            else if (num < 50) color = Color.Tan;
            else if (num < 75) color = Color.SaddleBrown;
            else color = Color.White;

            Vector2 bod = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            
            // The rolled tint colours the head and flesh, skin colours the body, and boxer colours
            // the legs.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), color, (int)flesh.X, (int)flesh.Y, color,
                (int)bod.X, (int)bod.Y, skin, 0, Global.AnimationManager.GetRandomLegs(Type), boxer, shadow, this);
            loottype = 2;
            CounterAttack = 10;
            StrikeDefense = 5;
            kodamagelimit = 4;
            // With callingmotorcycles at 0 and low health and KO limits, this is a weak
            // rank-and-file biker.
            callingmotorcycles = 0;
            maxhealth = 15;
            // When the roll is below 50, the biker spawns object 9 as a held item. It then
            // switches to the same holding animations that the beach-goer case 3 uses.
            if (fightscene.GetRandom() < 50)
            {
                fightscene.AddObject(position, 9, null, this);
                isHoldingObject = true;
                idleanimation = 22;
                walkanimation = 23;
                runanimation = 23;
                jumpanimation = 22;
            }
        }
        /// <summary>
        /// A plain light-blue-tinted worker whose only special setting is callingforklifts at 100.
        /// </summary>
        public void InitiateWarehouseWorker()
        {

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, Color.LightBlue, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);
            loottype = 4;
            callingforklifts = 100;
        }
        /// <summary>
        /// Heavier than the warehouse worker, with 50 health and a KO limit of 10. It also uses
        /// callingforklifts at 100.
        /// </summary>
        public void InitiateSuperFat()
        {
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);
            loottype = 4;
            maxhealth = 50;
            kodamagelimit = 10;
            callingforklifts = 100;
        }
        /// <summary>
        /// Same look and toughness as InitiateSuperFat. It adds a name and a ground-shaking stomp
        /// chance of 20 instead of calling forklifts.
        /// </summary>
        public void InitiateSuperFatBusiness()
        {
            name = "Pronk";

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White,
                (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);
            loottype = 4;
            maxhealth = 50;
            kodamagelimit = 10;
            groundshakingstomp_probability = 20;
        }
        public void InitiateLuchadorSuit()
        {
            // Uses the same reduce-by-18 roll as InitiateStrongLuchador to pick from
            // luchadorlegcolors.
            int rand = fightscene.GetRandom();
            while (rand > 18) rand -= 18;
            Color legs = luchadorlegcolors[rand];

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Unlike InitiateStrongLuchador, the rolled colour tints both the body and the legs.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.Tan,
                (int)body.X, (int)body.Y, legs, 0, Global.AnimationManager.GetRandomLegs(Type), legs, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            likesguns = 10;
            Strength = 15;
            spinkicks = true;
            maxhealth = 65;
            altbodyblack = true;
            attack_jumpkick = 50;
            ProjectileKnockBack = 25;
            // This overrides the CounterAttack of 5 set above, so the final value is 15.
            CounterAttack = 15;
            name = "Fashionable Thug";
        }
    }

}
