/*
 * Gives each enemy kind that gets no setup elsewhere its look and fight values by writing fields
 * on this Person. Most setups begin with SetLook, which builds a new fightAnimation from random
 * parts that Global.AnimationManager picks for the person's Type, so bodysize must already hold
 * the size class before it runs. Any change to fightAnimation, such as BodyColor2, must come after
 * it. The huge fighters share SetHugeFighter and then override a few of its values, and motorcycle
 * riders share SetMotorcycleRider. HoldWeapon adds a carried object to the fightscene at the
 * current position and swaps in matching animations.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// The enemy types set up in LoadContent (Person.LoadContent.cs) that no other piece initiates:
    /// bikers, suits, butchers, giants, the huge bosses, the cult wives, the skunk master...
    /// </summary>
    partial class Person
    {
        #region Helpers
        /// <summary>
        /// The random head, flesh, torso and legs of this person's type, tinted.
        /// </summary>
        private void SetLook(int headsize, int legsize, Color skin, Color torso, Color legs)
        {
            // X and Y of each returned vector are a sheet and a number on that sheet, cast to int
            // for the PersonAnimation constructor.
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // The fields passed into the constructor come out as: bodysize is the size class,
            // headsize the head sheet and legsize the leg sheet. skin tints both head and flesh. A
            // fresh PersonAnimation replaces any earlier one, and its BodyColor2 starts equal to
            // the torso colour.
            fightAnimation = new PersonAnimation(bodysize, headsize, Global.AnimationManager.GetRandomHead(Type), skin, (int)flesh.X, (int)flesh.Y, skin, (int)body.X, (int)body.Y, torso, legsize, Global.AnimationManager.GetRandomLegs(Type), legs, shadow, this);
        }

        /// <summary>
        /// What every huge (bodysize 3) fighter shares, as InitiateHugeWereWolf and InitiateHugeDarkGiant have it.
        /// </summary>
        private void SetHugeFighter(string bossname, Color tint, int health, int strength)
        {
            // bodysize is set to 3 before SetLook so the animation is built in size class 3, and
            // SetLook is called with head sheet 2 and leg sheet 1. Leg sheet 1 is the one that
            // LegSheetNumberTheyLive maps to its twin, sheet 2.
            name = bossname;
            bodysize = 3;
            bodysizedrawoffset = 4;
            // One tint covers skin, torso and legs, so the Green Giant comes out LimeGreen all
            // over.
            SetLook(2, 1, tint, tint, tint);
            loottype = 3;
            lifebaryextraoffset = 2;
            maxhealth = health;
            Strength = strength;
            // Every caller gets these combat values and then overrides only what differs after
            // this method returns. For example, the Swami lowers maxsenseTime from 1 to 0.75 and
            // the Warden raises wigglestoescape from 30 to 50.
            CounterAttack = 55;
            ChanceOfCombo = 50;
            StrikeDefense = 40;
            kodamagelimit = 50;
            JumpKickDefense = 50;
            standingjumpchance = 0;
            strengthrequiredtograb = 50f;
            weight = 50;
            // These animation fields are set to the same fixed numbers for every huge fighter,
            // replacing whatever the person held before.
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
            tauntanimation1 = 86;
            tauntanimation2 = 86;
            ChargeRange = 8;
            PreferredAttackRange = 75;
            maxsenseTime = 1f;
            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 50;
            charge_probability = 30;
            wigglestoescape = 30;
            grabjumpkicker_probability = 20;
            givesexperience = 100;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// A biker who rides in on a motorcycle, as InitiateLuchadorOnMotorcycle.
        /// </summary>
        private void SetMotorcycleRider(Color torso, Color legs)
        {
            // Riders use head sheet 0, leg sheet 0 and white skin, with only torso and legs
            // tinted.
            SetLook(0, 0, Color.White, torso, legs);
            loottype = 2;
            CounterAttack = 10;
            StrikeDefense = 5;
            kodamagelimit = 4;
            callingmotorcycles = 0;
            // Callers may raise this afterwards; InitiateBikerOnMotorcycle2 sets 25 over the 15
            // given here.
            maxhealth = 15;
            // The motorcycle is created at the rider's current position, so position must be set
            // before this runs. It gets velocity (-15, 0), no texture name and a 68 by 48 source
            // rectangle, and the returned projectile is kept in the motorcycle field.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15f, 0f), 0f, ProjectileType.motorcycle, "", new Rectangle(0, 0, 68, 48));
            motorcycle.MotorcycleTracksPlayer = true;
        }

        /// <summary>
        /// Adds an object of the given type at this person's position, owned by this person, then
        /// marks it held. Run reuses the walk animation and jump reuses the idle one. For example,
        /// the butcher and the knife biker both pass 45, 0, 109 and so get the same object and
        /// animations, while the chain biker passes 10, 22, 23.
        /// </summary>
        private void HoldWeapon(int objecttype, int idle, int walk)
        {
            fightscene.AddObject(position, objecttype, null, this);
            isHoldingObject = true;
            idleanimation = idle;
            walkanimation = walk;
            runanimation = walk;
            jumpanimation = idle;
        }
        #endregion

        #region Suits
        /// <summary>
        /// Both suit setups dress the person in a black torso and black legs over white skin.
        /// </summary>
        public void InitiateKidnapperInSuit()
        {
            SetLook(0, 0, Color.White, Color.Black, Color.Black);
            name = "Kidnapper";
            loottype = 4;
            CounterAttack = 15;
            StrikeDefense = 20;
            kodamagelimit = 20;
            maxhealth = 60;
            JumpKickDefense = 30;
            strengthrequiredtograb = 30;
            weight = 30;
        }

        public void InitiateMaskedManInSuit()
        {
            SetLook(0, 0, Color.White, Color.Black, Color.Black);
            name = "Masked Man";
            loottype = 4;
            CounterAttack = 10;
            StrikeDefense = 10;
            likesguns = 10;
        }

        /// <summary>
        /// The giant setups set bodysize to 1 and use head sheet 1, both before SetLook, so the
        /// larger size class takes effect in the animation.
        /// </summary>
        public void InitiateGiantMaskedManInSuit()
        {
            bodysize = 1;
            SetLook(1, 0, Color.White, Color.Black, Color.Black);
            name = "Giant Masked Man";
            loottype = 3;
            Strength = 8;
            CounterAttack = 4;
            JumpKickDefense = 40;
            strengthrequiredtograb = 30;
            weight = 30;
            kodamagelimit = 35;
            maxhealth = 35;
            grab_probabilty = 50;
        }
        #endregion

        #region Skinheads
        public void InitiateSkinhead()
        {
            // The leg colour is an entry of SkinheadLegColors chosen by the remainder of a random
            // roll. With four colours, for instance, a roll of 7 would pick index 3.
            SetLook(0, 0, Color.White, Color.White, SkinheadLegColors[fightscene.GetRandom() % SkinheadLegColors.Length]);
            name = "Skinhead";
            loottype = 4;
            CounterAttack = 10;
            StrikeDefense = 10;
            kodamagelimit = 8;
            attack_jumpkick = 10;
        }

        public void InitiateKKKMember()
        {
            SetLook(0, 0, Color.White, Color.White, Color.White);
            name = "Klansman";
            loottype = 4;
            CounterAttack = 10;
            StrikeDefense = 15;
            kodamagelimit = 10;
            maxhealth = 40;
        }
        #endregion

        #region Butchers
        public void InitiateIndustrialButcher()
        {
            SetLook(0, 0, Color.White, Color.White, Color.White);
            name = "Butcher";
            loottype = 4;
            CounterAttack = 15;
            StrikeDefense = 15;
            kodamagelimit = 12;
            maxhealth = 45;
            // Carries object type 45 with idle 0 and walk 109, the same values
            // InitiateBikerWithKnife passes.
            HoldWeapon(45, 0, 109);
        }

        public void InitiateGiantButcher()
        {
            bodysize = 1;
            SetLook(1, 0, Color.White, Color.White, Color.White);
            name = "Giant Butcher";
            loottype = 3;
            Strength = 12;
            CounterAttack = 10;
            JumpKickDefense = 30;
            strengthrequiredtograb = 20;
            weight = 20;
            knockbackopponent = 25;
            kodamagelimit = 40;
            maxhealth = 70;
            grab_probabilty = 50;
        }

        public void InitiateButcherBoss()
        {
            bodysize = 1;
            // The dark red torso is chosen through SetLook rather than BodyColor2, so BodyColor2
            // also starts dark red.
            SetLook(1, 0, Color.White, Color.DarkRed, Color.White);
            name = "Head Butcher";
            loottype = 3;
            Strength = 30;
            CounterAttack = 35;
            JumpKickDefense = 60;
            strengthrequiredtograb = 50;
            weight = 80;
            knockbackopponent = 25;
            kodamagelimit = 200;
            maxhealth = 170;
            givesexperience = 60;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            grab_probabilty = 70;
        }
        #endregion

        #region Cult
        public void InitiateSkunkMaster()
        {
            SetLook(0, 0, Color.White, Color.Black, Color.Black);
            name = "Skunk Master";
            loottype = 5;
            CounterAttack = 25;
            StrikeDefense = 30;
            kodamagelimit = 40;
            maxhealth = 110;
            JumpKickDefense = 40;
            givesexperience = 75;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            // Two skunk projectiles are placed 30 to the left of the person, one 10 below and one
            // 10 above, since subtracting (30, -10) adds 10 to Y. Each skunk is added both to this
            // person's own projectiles list and to the fightscene's Projectiles, so the scene runs
            // them while the person keeps a reference. controlsskunks is set only after both
            // exist.
            Projectile skunk = new Projectile(level, fightscene, position - new Vector2(30, -10), new Vector2(0, 0), 7, ProjectileType.skunk, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            projectiles.Add(skunk);
            fightscene.Projectiles.Add(skunk);
            skunk = new Projectile(level, fightscene, position - new Vector2(30, 10), new Vector2(0, 0), 7, ProjectileType.skunk, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            projectiles.Add(skunk);
            fightscene.Projectiles.Add(skunk);
            controlsskunks = true;
        }

        /// <summary>
        /// Both cult wife setups set isWoman and use animation 72 for both taunts; they differ only
        /// in colour and fight values.
        /// </summary>
        public void InitiateCultWife1()
        {
            SetLook(0, 0, Color.White, Color.SaddleBrown, Color.SaddleBrown);
            name = "Cult Wife";
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 10;
            kodamagelimit = 6;
            JumpKickDefense = 20;
            maxhealth = 29;
            isWoman = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
        }

        public void InitiateCultWife2()
        {
            SetLook(0, 0, Color.White, Color.DarkGreen, Color.DarkGreen);
            name = "Cult Wife";
            loottype = 4;
            CounterAttack = 15;
            StrikeDefense = 20;
            kodamagelimit = 10;
            JumpKickDefense = 30;
            attack_jumpkick = 20;
            maxhealth = 40;
            isWoman = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
        }
        #endregion

        #region Giants
        public void InitiateTallGiant()
        {
            bodysize = 1;
            SetLook(1, 0, Color.White, Color.White, Color.White);
            name = "Tall Giant";
            loottype = 3;
            Strength = 10;
            CounterAttack = 10;
            JumpKickDefense = 30;
            strengthrequiredtograb = 15;
            weight = 15;
            knockbackopponent = 25;
            kodamagelimit = 40;
            maxhealth = 50;
            grab_probabilty = 50;
        }

        public void InitiateHugeGiant()
        {
            // Uses only the shared huge settings, with 200 health and strength 28.
            SetHugeFighter("Huge Giant", Color.White, 200, 28);
        }

        public void InitiateHugeConstructionSiteBoss()
        {
            SetHugeFighter("Foreman", Color.White, 300, 40);
            // This must follow SetHugeFighter, whose SetLook left BodyColor2 white. It recolours
            // only the second body colour, leaving the torso white.
            fightAnimation.BodyColor2 = Color.Orange;
            groundshakingstomp_probability = 30;
        }

        public void InitiateHugeGiantGreen()
        {
            SetHugeFighter("Green Giant", Color.LimeGreen, 250, 35);
        }

        public void InitiateHugeYachtBoss()
        {
            SetHugeFighter("Captain", Color.White, 300, 40);
            // The Captain keeps every shared value and only adds grenade throwing.
            throwsgrenades = true;
        }

        public void InitiateHugeSwami()
        {
            SetHugeFighter("Swami", Color.White, 300, 36);
            maxsenseTime = 0.75f;
        }

        public void InitiateHugeBikerBoss()
        {
            SetHugeFighter("Biker King", Color.White, 350, 44);
            fightAnimation.BodyColor2 = Color.DarkRed;
            // Raises the shared charge chance from 30 to 100. runanimation takes whatever
            // chargeAnimation holds at this moment.
            charge_probability = 100;
            runanimation = chargeAnimation;
            dashattackspeed = 180;
            RunSpeed = 140;
        }

        public void InitiateHugeNakedBoss()
        {
            SetHugeFighter("Naked Giant", Color.White, 300, 40);
            groundshakingstomp_probability = 20;
        }

        public void InitiateHugePrisonBoss()
        {
            SetHugeFighter("Warden", Color.White, 350, 44);
            wigglestoescape = 50;
        }

        public void InitiateHugeCultBoss()
        {
            SetHugeFighter("Cult Giant", Color.White, 350, 44);
            fightAnimation.BodyColor2 = Color.DarkRed;
            maxsenseTime = 0.75f;
        }

        public void InitiateHugeAliAlsawaf()
        {
            SetHugeFighter("Ali Alsawaf", Color.White, 400, 48);
            groundshakingstomp_probability = 30;
        }

        public void InitiateHugeDoubleSpeed()
        {
            SetHugeFighter("Speed Demon", Color.White, 250, 36);
            // Halves the shared maxsenseTime from 1 to 0.5, and sets walk, run and dash speeds
            // above those of the other huge fighters.
            maxsenseTime = 0.5f;
            WalkSpeed = 80;
            RunSpeed = 200;
            dashattackspeed = 240;
        }

        public void InitiateHugeRobotBoss()
        {
            // The highest health and strength of the huge fighters: 500 and 56.
            SetHugeFighter("Mega Robot", Color.White, 500, 56);
            bloodtype = 1;
            chanceofdecapitation = 0;
            // Replaces the shared limit of 50 with 99999, so the robot can take that much knockout
            // damage before the limit is reached.
            kodamagelimit = 99999;
            groundshakingstomp_probability = 40;
        }

        /// <summary>
        /// Hammer is a size 1 giant whose values sit close to the Head Butcher's: 160 health,
        /// strength 30 and 60 experience with overridebossmultiplier set.
        /// </summary>
        public void InitiateHammer()
        {
            bodysize = 1;
            SetLook(1, 0, Color.White, Color.White, Color.White);
            name = "Hammer";
            loottype = 3;
            Strength = 30;
            CounterAttack = 35;
            JumpKickDefense = 50;
            strengthrequiredtograb = 50;
            weight = 60;
            knockbackopponent = 25;
            kodamagelimit = 150;
            maxhealth = 160;
            givesexperience = 60;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }
        #endregion

        #region Bikers
        public void InitiateSkullMaskBiker()
        {
            SetLook(0, 0, Color.White, Color.Black, Color.DarkBlue);
            name = "Skull Biker";
            loottype = 4;
            CounterAttack = 15;
            StrikeDefense = 15;
            kodamagelimit = 10;
            attack_jumpkick = 20;
        }

        public void InitiateBikerOnMotorcycle()
        {
            // The name is set after the helper because SetMotorcycleRider leaves name untouched.
            SetMotorcycleRider(Color.Black, Color.SkyBlue);
            name = "Biker";
        }

        public void InitiateBikerOnMotorcycle2()
        {
            SetMotorcycleRider(Color.DarkRed, Color.DarkGray);
            name = "Biker";
            maxhealth = 25;
        }

        public void InitiateBikerWithChain()
        {
            SetLook(0, 0, Color.White, Color.Black, Color.SkyBlue);
            name = "Biker";
            loottype = 4;
            CounterAttack = 10;
            StrikeDefense = 10;
            // Carries object type 10 with idle 22 and walk 23, the only setup here that uses that
            // pair.
            HoldWeapon(10, 22, 23);
        }

        public void InitiateBikerWithKnife()
        {
            SetLook(0, 0, Color.White, Color.Black, Color.DarkBlue);
            name = "Biker";
            loottype = 4;
            CounterAttack = 10;
            StrikeDefense = 10;
            HoldWeapon(45, 0, 109);
        }

        /// <summary>
        /// The third setup here, after the cult wives, that sets isWoman and uses animation 72 for
        /// both taunts.
        /// </summary>
        public void InitiateBikerChick()
        {
            SetLook(0, 0, Color.White, Color.Black, Color.Black);
            name = "Biker Chick";
            loottype = 4;
            CounterAttack = 20;
            StrikeDefense = 15;
            kodamagelimit = 20;
            JumpKickDefense = 20;
            attack_jumpkick = 30;
            maxhealth = 45;
            isWoman = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
        }
        #endregion

        #region Named
        /// <summary>
        /// The named fighters use loottype 5, as the Skunk Master does, and pair givesexperience
        /// with overridebossmultiplier and a fruit-drop chance of 3.
        /// </summary>
        public void InitiateParanoidParker()
        {
            SetLook(0, 0, Color.White, Color.Olive, Color.Khaki);
            name = "Paranoid Parker";
            loottype = 5;
            CounterAttack = 20;
            StrikeDefense = 30;
            kodamagelimit = 30;
            maxhealth = 120;
            likesguns = 50;
            givesexperience = 50;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }

        public void InitiateHans()
        {
            SetLook(0, 0, Color.White, Color.White, Color.DarkGreen);
            name = "Hans";
            loottype = 5;
            CounterAttack = 25;
            StrikeDefense = 35;
            kodamagelimit = 25;
            maxhealth = 150;
            JumpKickDefense = 30;
            attack_jumpkick = 30;
            givesexperience = 60;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }
        #endregion
    }
}
