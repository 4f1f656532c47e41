/*
 * Sets up one kind of fighter per method on a Person. Every method builds a PersonAnimation from
 * random body, flesh, head and leg picks that Global.AnimationManager chooses by this.Type, and
 * most then overwrite combat, loot, name and animation fields. Some methods choose between
 * variants with fightscene.GetRandom(), folding each roll into a range by repeated subtraction, or
 * with a new System.Random. Some hand the person an object through fightscene.AddObject with this
 * as owner and then set isHoldingObject. The methods read bodysize, shadow, position, fightscene
 * and Type, so those must be set before one is called.
 */
namespace TaskForce
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;

    internal partial class Person
    {
        /// <summary>
        /// Sets up an armed variant with fixed stats. It gives the person object 42 to hold and
        /// uses animations 57 and 58 to idle, walk, run and jump.
        /// </summary>
        public void InitiateRatWithGun()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            // The flesh and body source vectors are cast to int, so any fraction in X or Y is
            // dropped. The colour passed after the flesh coordinates is Gray here, where most
            // other methods pass White.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.Gray, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 3;
            this.WalkSpeed = 40;
            this.JumpKickDefense = 20;
            this.maxhealth = 90;
            this.kodamagelimit = 35;
            this.maxknockdowns = 5;
            // Multiplying by 1f makes this float division: 750f / 1000 gives 0.75f. Plain integer
            // 750 / 1000 would give 0.
            this.maxsenseTime = 750 * 1f / 1000;
            this.StrikeDefense = 5;
            this.CounterAttack = 5;
            this.attack_jumpkick = 10;
            this.likesguns = 100;
            // The new object is given this person as its owner. The next line marks the person as
            // holding it.
            this.fightscene.AddObject(this.position, 42, null, this);
            this.isHoldingObject = true;

            this.idleanimation = 57;
            this.walkanimation = 58;
            this.runanimation = 58;
            this.jumpanimation = 57;
            this.maxsenseTime2 = 2f;
        }

        /// <summary>
        /// Same as InitiateRatWithGun in every stat and animation. The only difference is the held
        /// object, which is id 41 instead of 42.
        /// </summary>
        public void InitiateSharkWithGun()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.Gray, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 3;
            this.WalkSpeed = 40;
            this.JumpKickDefense = 20;
            this.maxhealth = 90;
            this.kodamagelimit = 35;
            this.maxknockdowns = 5;
            this.maxsenseTime = 750 * 1f / 1000;
            this.StrikeDefense = 5;
            this.CounterAttack = 5;
            this.attack_jumpkick = 10;
            this.likesguns = 100;
            this.fightscene.AddObject(this.position, 41, null, this);
            this.isHoldingObject = true;

            this.idleanimation = 57;
            this.walkanimation = 58;
            this.runanimation = 58;
            this.jumpanimation = 57;
            this.maxsenseTime2 = 2f;
        }

        /// <summary>
        /// Sets no loottype, WalkSpeed or kodamagelimit, so those keep whatever values the person
        /// already had.
        /// </summary>
        public void InitiatePigMan()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.Gray, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.talkanimation = 64;
            this.attack_jumpkick = 10;
            this.maxhealth = 40;
            this.attack_flashkick = 50;
            this.spinkicks = true;
            this.CounterAttack = 20;
            // Has to come after the PersonAnimation is built, because it writes to that instance.
            // It moves where the head is drawn by -2 on Y.
            this.fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }

        /// <summary>
        /// Builds a cultist and overrides the name. It sets the secondary body and leg colours to
        /// black after construction.
        /// </summary>
        public void InitiateBrownCultist()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.name = "Cultist";
            this.loottype = 5;
            // These secondary colours are set on the finished animation, so the constructor's own
            // values for them are replaced.
            this.fightAnimation.BodyColor2 = Color.Black;
            this.fightAnimation.LegColor2 = Color.Black;
            this.attack_jumpkick = 10;
            this.maxhealth = 35;
            this.StompDefense = 0;
            this.kodamagelimit = 16;
            this.dropfruitbeforedeathchance = 10;
            this.tauntdialog1 = "";
            this.tauntdialog2 = "";
        }

        /// <summary>
        /// Passes Color.Green for the last two colour slots, while the horned cultist passes White
        /// there.
        /// </summary>
        public void InitiateGreenCultist()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.Green, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Green, this.shadow, this);

            this.loottype = 4;
            this.fightAnimation.BodyColor2 = Color.Black;
            this.fightAnimation.LegColor2 = Color.Black;
            this.attack_jumpkick = 20;
            this.maxhealth = 50;
            this.kodamagelimit = 17;
            this.CounterAttack = 25;
        }

        /// <summary>
        /// Has the same loot, secondary colours and stats as InitiateGreenCultist (jump kick 20,
        /// health 50, KO limit 17, counter 25). Only the tints differ.
        /// </summary>
        public void InitiateHornedCultist()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 4;
            this.fightAnimation.BodyColor2 = Color.Black;
            this.fightAnimation.LegColor2 = Color.Black;
            this.attack_jumpkick = 20;
            this.maxhealth = 50;
            this.kodamagelimit = 17;
            this.CounterAttack = 25;
        }

        /// <summary>
        /// Sets maxhealth to 1000000 and both sense times to 100000f, far beyond any other value in
        /// these methods. It also sets high counter and defense values and gives 1000 experience.
        /// </summary>
        public void InitiateBrownCultElder()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 5;
            this.fightAnimation.BodyColor2 = Color.Black;
            this.fightAnimation.LegColor2 = Color.Black;
            this.attack_jumpkick = 10;
            this.maxhealth = 1000000;
            this.maxsenseTime = 100000f;
            this.maxsenseTime2 = 100000f;
            this.name = "Cult Elder";
            this.CounterAttack = 90;
            this.DashDefense = 55;
            this.JumpKickDefense = 75;
            this.givesexperience = 1000;
        }

        /// <summary>
        /// Sets bodysize to 1 before the animation is built, so the constructor gets the larger
        /// size. The second constructor argument is 1 here as well, where normal-size methods pass
        /// 0.
        /// </summary>
        public void InitiateCultHighPriest()
        {
            this.bodysize = 1;
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 3;
            this.Strength = 30;
            this.CounterAttack = 25;
            this.JumpKickDefense = 50;
            this.strengthrequiredtograb = 25;
            this.weight = 20;
            this.knockbackopponent = 35;
            this.kodamagelimit = 105;
            this.maxhealth = 200;
            this.grab_probabilty = 75;
            this.name = "High Priest";
            this.attack_spindash = 75;
            this.DashDefense = 85;
            this.givesexperience = 60;
            // Sets overridebossmultiplier, which these methods use only for named bosses: High
            // Priest, The Scourge and Bill.
            this.overridebossmultiplier = true;
            this.dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Gives the person a RoundShield to hold and sets isRiotCop.
        /// </summary>
        public void InitiateRiotCop()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.idleanimation = 22;
            this.loottype = 3;
            this.WalkSpeed = 40;
            // The shield is added with this person as owner, and the next line marks it as held.
            this.fightscene.AddObject(this.position, (int)ObjectType.RoundShield, null, this);
            this.isHoldingObject = true;

            this.idleanimation = 22;
            this.walkanimation = 23;
            this.runanimation = 19;
            this.jumpanimation = 22;
            this.JumpKickDefense = 50;
            this.maxhealth = 40;
            this.kodamagelimit = 9;
            this.maxknockdowns = 5;
            this.maxsenseTime = 750 * 1f / 1000;
            this.StrikeDefense = 10;
            this.CounterAttack = 5;
            this.isRiotCop = true;
            this.attack_jumpkick = 10;
            // Sets idle, default idle and guard all to animation 120, so the shield pose is used
            // both at rest and when guarding.
            this.idleanimation = 120;
            this.defaultidleanimation = 120;
            this.guardanimation = 120;
            this.tauntdialog1 = "HIPPIE!";
            this.tauntdialog2 = "PINKO!";
        }

        /// <summary>
        /// Makes two independent rolls. colorRoll picks one of three colour pairs at thresholds 33
        /// and 66, and bodyRoll picks the texture paths for bod and bod2 at the same thresholds.
        /// </summary>
        public void InitiateGiant()
        {
            int bodyRoll = this.fightscene.GetRandom();
            int colorRoll = this.fightscene.GetRandom();
            Color bodyColor;
            Color torsoColor;
            // Example: a colorRoll of 50 fails the first test and passes the second, giving Gray
            // and Tan. A roll of 66 or more gives White and SaddleBrown.
            if (colorRoll < 33)
            {
                bodyColor = Color.White;
                torsoColor = Color.White;
            }
            else
            {
                if (colorRoll < 66)
                {
                    bodyColor = Color.Gray;
                    torsoColor = Color.Tan;
                }
                else
                {
                    bodyColor = Color.White;
                    torsoColor = Color.SaddleBrown;
                }
            }

            // A bodyRoll under 33 uses the shoulder-pad textures, and a roll of 66 or more uses
            // flesh401 for both. Those two branches set altbodyblack. The middle branch pairs a
            // shirt texture with flesh401 and leaves altbodyblack unchanged.
            if (bodyRoll < 33)
            {
                this.bod = "Graphics/FourPanel/Bodies/shoulderpads2";
                this.bod2 = "Graphics/FourPanel/Bodies/shoulderpads";
                bodyColor = torsoColor;
                this.altbodyblack = true;
            }
            else
            {
                if (bodyRoll < 66)
                {
                    this.bod = "Graphics/FourPanel/Bodies/body40.wifebeater2";
                    this.bod2 = "Graphics/FourPanel/Bodies/flesh401";
                }
                else
                {
                    this.bod = "Graphics/FourPanel/Bodies/flesh401";
                    this.bod2 = "Graphics/FourPanel/Bodies/flesh401";
                    bodyColor = torsoColor;
                    this.altbodyblack = true;
                }
            }

            this.bodysize = 1;


            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            // torsoColor fills three colour slots. The legs stay White.
            this.fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), torsoColor, (int)fleshsrc.X, (int)fleshsrc.Y, torsoColor, (int)bodysrc.X, (int)bodysrc.Y, torsoColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 3;
            this.Strength = 8;
            this.CounterAttack = 4;
            this.JumpKickDefense = 30;
            this.strengthrequiredtograb = 10;
            this.weight = 10;
            this.knockbackopponent = 25;
            // This is integer arithmetic: 50 * 70 / 100 = 3500 / 100 = 35.
            this.kodamagelimit = 50 * 70 / 100;
            this.maxhealth = 35;
            this.grab_probabilty = 50;
        }

        /// <summary>
        /// A boss version of the giant, with fixed White colours and no texture rolls. It is much
        /// harder to grab (150) and much sturdier than InitiateGiant.
        /// </summary>
        public void InitiateGiantAnarchist()
        {
            Color torsoColor = Color.White;
            Color bodyColor = Color.White;

            this.bodysize = 1;

            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), torsoColor, (int)fleshsrc.X, (int)fleshsrc.Y, torsoColor, (int)bodysrc.X, (int)bodysrc.Y, bodyColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 3;
            this.Strength = 16;
            this.CounterAttack = 4;
            this.JumpKickDefense = 30;
            this.strengthrequiredtograb = 150;
            this.weight = 10;
            this.knockbackopponent = 25;
            // 100 * 70 / 100 evaluates to 70 in integer arithmetic.
            this.kodamagelimit = 100 * 70 / 100;
            this.maxhealth = 100;
            // CounterAttack was already set to 4 above. This later assignment runs last, so 30 is
            // the value the person keeps.
            this.CounterAttack = 30;
            this.grab_probabilty = 80;
            this.name = "The Scourge";
            this.overridebossmultiplier = true;
            this.dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Sets up the boss named Bill: large body, weight 80, KO limit 333, 170 health and a
        /// jump-kick attack of 50.
        /// </summary>
        public void InitiateBillBoss()
        {
            Color torsoColor = Color.White;
            Color bodyColor = Color.White;

            this.bodysize = 1;

            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), torsoColor, (int)fleshsrc.X, (int)fleshsrc.Y, torsoColor, (int)bodysrc.X, (int)bodysrc.Y, bodyColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 3;
            this.Strength = 30;
            this.CounterAttack = 35;
            this.JumpKickDefense = 60;
            this.strengthrequiredtograb = 30;
            this.weight = 80;
            this.knockbackopponent = 25;
            this.kodamagelimit = 333;
            this.maxhealth = 170;
            this.givesexperience = 50;
            this.name = "Bill";
            this.overridebossmultiplier = true;
            this.dropfruitbeforedeathchance = 3;
            this.attack_jumpkick = 50;
        }

        /// <summary>
        /// A normal-size executioner with spin kicks, the same loot type as the cultists (5) and a
        /// higher jump-kick defense.
        /// </summary>
        public void InitiateExecutioner()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 5;
            this.CounterAttack = 10;
            this.spinkicks = true;
            this.JumpKickDefense = 50;
            this.attack_jumpkick = 10;
        }

        /// <summary>
        /// A plain suit with low counter and a small gun preference (likesguns 10, against 100 for
        /// the gun-holding variants).
        /// </summary>
        public void InitiateSuit()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 4;
            this.CounterAttack = 5;
            this.likesguns = 10;
        }

        /// <summary>
        /// Makes a named non-enemy. It sets no loot type or combat stats and gives picksupobjects a
        /// negative value.
        /// </summary>
        public void InitiateSuingLawyer()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.talkanimation = 64;
            this.isEnemy = false;
            this.name = "Lawyer";
            this.picksupobjects = -100;
        }

        /// <summary>
        /// Tints the last two colour slots LightBlue and sets weight to 1.
        /// </summary>
        public void InitiateBlueJacket()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.LightBlue, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightBlue, this.shadow, this);

            this.loottype = 4;
            this.weight = 1;
        }

        /// <summary>
        /// A large executioner. It sets the name directly and sets health through the MaxHealth
        /// member rather than the maxhealth field the other methods use.
        /// </summary>
        public void InitiateBigExecutioner()
        {
            Random rand = new Random();
            int ry = rand.Next(18);
            this.bodysize = 1;
            this.name = "Executioner";

            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 3;
            this.CounterAttack = 10;
            this.spinkicks = true;
            this.JumpKickDefense = 40;
            this.MaxHealth = 85;
            this.altbodyblack = true;
            this.attack_jumpkick = 10;
            this.attack_flashkick = 10;
            this.kodamagelimit = 20;
        }

        /// <summary>
        /// Random.Next(18) returns 0 to 17, so the name comes from column 1 of one of the first 18
        /// rows of bigheadPaths.
        /// </summary>
        public void InitiateBigSuit()
        {
            Random rand = new Random();
            int ry = rand.Next(18);
            this.bodysize = 1;
            this.name = this.bigheadPaths[ry, 1];

            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 4;
            this.CounterAttack = 5;
            this.Strength = 8;
            this.JumpKickDefense = 40;
        }

        /// <summary>
        /// Sets up a ranged thrower that starts with a cocktail.
        /// </summary>
        public void InitiateCocktailThrower()
        {
            this.throwscocktails = true;

            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 4;
            // The cocktail is added first and then switched off through HeldObject. This order
            // matters, because HeldObject is read right after the add.
            this.fightscene.AddObject(this.position, (int)ObjectType.Cocktail, null, this);
            this.HeldObject.IsActive = false;
            this.snipetendancy = 100;
            this.StrikeDefense = 40;
            this.ChargeRange = 12;
        }

        /// <summary>
        /// Random.Next(14) limits the name to rows 0 to 13 of bigheadPaths.
        /// </summary>
        public void InitiateBlueRadiationSuite()
        {
            Random rand = new Random();
            int ry = rand.Next(14);
            this.name = this.bigheadPaths[ry, 1];

            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.LightBlue, (int)fleshsrc.X, (int)fleshsrc.Y, Color.DarkGray, (int)bodysrc.X, (int)bodysrc.Y, Color.LightBlue, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightBlue, this.shadow, this);

            this.loottype = 3;
            this.CounterAttack = 30;
            this.StrikeDefense = 60;
            // 20 * 200 / 100 = 40 in integer arithmetic.
            this.kodamagelimit = 20 * 200 / 100;
            this.maxhealth = 99;
            this.Strength = 7;
            this.attack_jumpkick = 10;
        }

        /// <summary>
        /// The yellow suit is tougher than the blue one: 140 health, a KO limit of 20 * 220 / 100 =
        /// 44, spin kicks, a spin dash and projectile defense.
        /// </summary>
        public void InitiateYellowRadiationSuit()
        {
            Random rand = new Random();
            int ry = rand.Next(14);
            this.name = this.bigheadPaths[ry, 1];

            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.Yellow, (int)fleshsrc.X, (int)fleshsrc.Y, Color.Black, (int)bodysrc.X, (int)bodysrc.Y, Color.Yellow, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Yellow, this.shadow, this);

            this.loottype = 3;
            this.spinkicks = true;
            this.attack_spindash = 30;
            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 20 * 220 / 100;
            this.maxhealth = 140;
            this.JumpKickDefense = 40;
            this.attack_jumpkick = 10;
            this.ProjectileDefense = 55;
            this.ninjalike = 100;
        }

        /// <summary>
        /// Folds two GetRandom() rolls into a row of bigheadPaths (for the name) and an entry of
        /// bodyColors.
        /// </summary>
        public void InitiateFatWifeBeater()
        {
            int ry = this.fightscene.GetRandom();

            // Subtracts 18 until the value is at most 18. For example, 100 becomes 82, 64, 46, 28
            // and then 10.
            while (ry > 18)
                ry -= 18;

            int temprandom = this.fightscene.GetRandom();

            // Subtracts 20 until the value is at most 19, matching an index into bodyColors. For
            // example, 57 becomes 37 and then 17.
            while (temprandom > 19)
                temprandom -= 20;

            Color bodyColor = this.bodyColors[temprandom];
            this.bodysize = 1;
            this.name = this.bigheadPaths[ry, 1];

            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            // The rolled bodyColor goes in the third colour slot, and the legs are Gray.
            this.fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, bodyColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Gray, this.shadow, this);

            this.loottype = 4;
            this.Strength = 8;
            this.CounterAttack = 5;
            this.JumpKickDefense = 30;
            this.strengthrequiredtograb = 10;
            this.weight = 15;
            this.knockbackopponent = 25;
            this.kodamagelimit = 35;
            this.maxhealth = 55;
        }

        public void InitiateSunsetSuit()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.DarkRed, (int)fleshsrc.X, (int)fleshsrc.Y, Color.DarkRed, (int)bodysrc.X, (int)bodysrc.Y, Color.DarkRed, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.DarkRed, this.shadow, this);

            this.loottype = 4;
            this.CounterAttack = 3;
            this.spinkicks = true;
            this.attack_jumpkick = 10;
        }

        /// <summary>
        /// Folds a roll to at most 5 and picks one of five stat variants. A result that matches no
        /// case, such as 0, changes nothing in the switch.
        /// </summary>
        public void InitiateWrestler()
        {
            int ry = this.fightscene.GetRandom();
            // For example, a roll of 47 steps down by 5 to 2, which selects case 2.
            while (ry > 5)
                ry -= 5;

            switch (ry)
            {
                case 1:
                    this.JumpKickDefense = 10;
                    break;
                case 2:
                    this.WalkSpeed = 40;
                    this.StrikeDefense = 60;
                    break;
                // The armed variant. A second roll picks object 9, 10 or 11 at thresholds 33 and
                // 66, then the held-weapon animations 22 and 23 and weaker KO and health values
                // are set.
                case 3:
                    int weaponRoll = this.fightscene.GetRandom();
                    if (weaponRoll < 33)
                        this.fightscene.AddObject(this.position, 9, null, this);
                    else
                    {
                        if (weaponRoll < 66)
                            this.fightscene.AddObject(this.position, 10, null, this);
                        else
                            this.fightscene.AddObject(this.position, 11, null, this);
                    }

                    this.WalkSpeed = 30;
                    this.isHoldingObject = true;
                    this.idleanimation = 22;
                    this.walkanimation = 23;
                    this.runanimation = 23;
                    this.jumpanimation = 22;
                    this.maxsenseTime = 750 * 1f / 1000;
                    this.kodamagelimit = 11;
                    this.maxhealth = 33;
                    break;
                case 4:
                    this.JumpKickDefense = 60;
                    break;
                case 5:
                    this.WalkSpeed = 50;
                    this.kodamagelimit = 12;
                    this.maxhealth = 38;
                    break;
            }

            // Runs after the switch for every variant.
            this.altbodyblack = true;

            int temprandom = this.fightscene.GetRandom();

            while (temprandom > 9)
                temprandom -= 10;

            // temprandom was folded to at most 9 just above, which keeps this index within the
            // first ten entries of fleshColors.
            Color fleshColor = this.fleshColors[temprandom];

            temprandom = this.fightscene.GetRandom();

            while (temprandom > 18)
                temprandom -= 18;

            // Folded to at most 18 before indexing luchadorlegcolors.
            Color bodyColor = this.luchadorlegcolors[temprandom];
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            // fleshColor fills three colour slots, and the rolled colour goes in the leg slot.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), fleshColor, (int)fleshsrc.X, (int)fleshsrc.Y, fleshColor, (int)bodysrc.X, (int)bodysrc.Y, fleshColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), bodyColor, this.shadow, this);

            // The loot type is rolled and then folded to at most 5. For example, 23 becomes 18,
            // 13, 8 and then 3.
            this.loottype = this.fightscene.GetRandom();

            while (this.loottype > 5)
                this.loottype -= 5;

            this.attack_jumpkick = 90;
            // These run after the switch, so maxhealth ends at 50 and CounterAttack at 30 in every
            // case, including cases 3 and 5.
            this.maxhealth = 50;
            this.CounterAttack = 30;
        }

        /// <summary>
        /// Only the leg colour is rolled, from luchadorlegcolors. The flesh and body slots are Tan.
        /// </summary>
        public void InitiateLuchador()
        {
            int temprandom = this.fightscene.GetRandom();

            while (temprandom > 18)
                temprandom -= 18;

            Color bodyColor = this.luchadorlegcolors[temprandom];
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.Tan, (int)bodysrc.X, (int)bodysrc.Y, Color.Tan, 0, Global.AnimationManager.GetRandomLegs(this.Type), bodyColor, this.shadow, this);

            this.loottype = 4;
            this.CounterAttack = 5;
            this.spinkicks = true;
            this.maxhealth = 45;
            this.altbodyblack = true;
            this.attack_jumpkick = 80;
        }

        /// <summary>
        /// Rolls for head, body and colour choices, and tints the first two colour slots Turquoise.
        /// </summary>
        public void InitiateDrugZombie()
        {
            // Starting at 100 makes the loop draw at least once. It keeps drawing until the value
            // is at most 86, rejecting larger values instead of folding them.
            int temprandom = 100;

            while (temprandom > 86)
                temprandom = this.fightscene.GetRandom();

            string headPath = this.headPaths[temprandom];

            temprandom = this.fightscene.GetRandom();

            while (temprandom > 9)
                temprandom -= 10;

            string bodyPath = this.bodyPaths[temprandom];

            // Body choices 0 and 5 set altbodyblack. The other eight choices leave it as it was.
            if (temprandom == 0 || temprandom == 5)
                this.altbodyblack = true;

            temprandom = this.fightscene.GetRandom();
            while (temprandom > 9)
                temprandom -= 10;

            Color fleshColor = Color.Turquoise;

            temprandom = this.fightscene.GetRandom();
            while (temprandom > 9)
                temprandom -= 10;

            // legColors is indexed with a value folded to at most 9, and bodyColors below with one
            // folded to at most 19.
            Color legColor = this.legColors[temprandom];

            temprandom = this.fightscene.GetRandom();
            while (temprandom > 19)
                temprandom -= 20;

            Color bodyColor = this.bodyColors[temprandom];

            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.Turquoise, (int)fleshsrc.X, (int)fleshsrc.Y, Color.Turquoise, (int)bodysrc.X, (int)bodysrc.Y, bodyColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), legColor, this.shadow, this);

            // The loot type is folded to at most 5, the same way as in InitiateWrestler.
            this.loottype = this.fightscene.GetRandom();
            while (this.loottype > 5)
                this.loottype -= 5;
        }

        /// <summary>
        /// A prisoner whose jump-kick defense and weapon both come from the same roll, so a low
        /// roll means less defense and a weapon.
        /// </summary>
        public void InitiatePrisoner()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);

            this.loottype = 3;
            this.WalkSpeed = 50;
            this.StrikeDefense = 40;
            this.CounterAttack = 15;
            // weaponRoll is kept for the weapon choice below. It is not drawn again.
            int weaponRoll = this.fightscene.GetRandom();
            // Integer division: a roll of 41 gives 30 + 20 = 50. A roll of 20 gives 40 and also
            // falls in the weapon-9 branch.
            this.JumpKickDefense = 30 + (weaponRoll / 2);
            this.MaxDownTime = 3f;
            this.maxknockdowns = 4;
            this.fightAnimation.BodyColor2 = Color.Black;
            this.fightAnimation.LegColor2 = Color.Black;
            this.attack_jumpkick = 30;
            this.kodamage = 20;
            this.Strength = 8;
            this.maxhealth = 50;
            // A separate roll, halved with integer division.
            this.PreferredAttackRange = this.fightscene.GetRandom() / 2;
            this.grab_probabilty = 90;
            this.grabandstab = true;
            this.wigglestoescape = 100;
            // WalkSpeed was set to 50 above. This later line runs last, so the prisoner keeps 40.
            this.WalkSpeed = 40;

            // Only prisoners that were not spawned get a weapon. A roll under 25 gives object 9
            // and a KO limit of 15, a roll from 25 to 34 gives object 10 and a KO limit of 20, and
            // a roll of 35 or more gives no weapon.
            if (!this.wasSpawned)
            {
                if (weaponRoll < 25)
                {
                    this.fightscene.AddObject(this.position, 9, null, this);
                    this.isHoldingObject = true;
                    this.idleanimation = 22;
                    this.walkanimation = 23;
                    this.runanimation = 23;
                    this.jumpanimation = 22;
                    this.kodamagelimit = 15;
                }
                else
                {
                    if (weaponRoll < 35)
                    {
                        this.fightscene.AddObject(this.position, 10, null, this);
                        this.isHoldingObject = true;
                        this.idleanimation = 22;
                        this.walkanimation = 23;
                        this.runanimation = 23;
                        this.jumpanimation = 22;
                        this.kodamagelimit = 20;
                    }
                }

            }
        }
    }
}
