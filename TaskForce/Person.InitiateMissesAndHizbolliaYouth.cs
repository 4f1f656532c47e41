/*
 * Sets up the look and fixed stats of many non-player and enemy characters, one public method per
 * kind, each meant to run on a Person that already has Type, bodysize and shadow, plus fightscene
 * and position where objects are added. Most methods ask Global.AnimationManager for random head,
 * body, flesh and leg parts keyed by Type, build a PersonAnimation from those parts and some
 * colours, and then overwrite combat, loot, dialog and animation fields. Some also roll
 * fightscene.GetRandom to pick colours, health or a held object, and hand that object to the
 * person through fightscene.AddObject. Because fightAnimation is created inside each method,
 * anything that touches it, such as HeadDrawOffset, has to come after the constructor call. Fields
 * a method does not assign keep whatever value they had before it ran.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    //Person only deals with characteristics,appearance and attributes. No active code. Player class extends this
    partial class Person
    {
        //character0--------------------------------------------------------------
        public void InitiateCarThrower()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            // Body and flesh picks come back as Vector2 values; below, each one's X and Y are cast
            // to int and passed as two separate arguments, so any fractional part is dropped.
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            // Head and legs are also drawn at random from Type, so two Car Throwers can have
            // different parts while sharing these colours: white head and flesh, olive body and
            // light blue legs. The person itself is passed last as the owner argument.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.Olive, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);

            // Loot kind 4 is shared by the throwers, Bean, the pageant setups and the Van; the
            // Hizbollia setups use 5, the door man 3, and the protester rolls its own.
            loottype = 4;
            maxhealth = 50;

            this.name = "Car Thrower";
            this.isEnemy = false;

            // Must run after the PersonAnimation constructor, because fightAnimation is only
            // assigned above; run earlier, it would act on an older animation or on null. The -2
            // on Y shifts the head upward in screen coordinates.
            this.fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }



        //character1--------------------------------------------------------------
        public void InitiateDogThrower()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            // Same build as the Car Thrower apart from the body colour, which is dark khaki
            // instead of olive.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.DarkKhaki, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);

            loottype = 4;
            maxhealth = 50;

            this.name = "Dog Thrower";
            this.isEnemy = false;

            // Same head shift as the Car Thrower, and again only valid after fightAnimation is
            // built.
            this.fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }



        //character2--------------------------------------------------------------
        public void InitiateBean()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            // Bean keeps the white head and flesh but uses black for the body and turquoise for
            // the legs.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Turquoise, shadow, this);

            loottype = 4;
            maxhealth = 50;

            this.name = "Bean";
            this.isEnemy = false;
            // NeverShowLifeBar is set for Bean, the pageant contestants and the door man, but
            // neither thrower sets it, so theirs keeps its earlier value.
            this.NeverShowLifeBar = true;

            // Bean's head sits one unit higher than the throwers', at -3 on Y.
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
        }



        //character46--------------------------------------------------------------
        public void InitiatePageantContestant()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            // Every colour slot is white, the same call used by each pageant setup below, so those
            // characters differ only in their random parts and in their name and dialog strings.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            // Counter attack and strike defense are set to zero explicitly, so values left on the
            // Person from before do not carry over.
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            // mustSurvive is set true by every pageant setup; no other method in this file touches
            // it.
            mustSurvive = true;

            // Both taunt slots point at animation 72, so the taunts can only differ through the
            // tauntdialog strings the named variants set below.
            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            // This plain contestant sets no name, sayswhat or taunt dialog, so those keep prior
            // values; each Miss method below repeats this whole body and then adds them.
            this.NeverShowLifeBar = true;
        }

        //character46--------------------------------------------------------------
        public void InitiateMissChina()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            // Each Miss method is a copy of InitiatePageantContestant followed by its own strings,
            // so a change to contestant stats has to be made in every copy to keep them in step.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            mustSurvive = true;

            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            this.NeverShowLifeBar = true;

            // sayswhat, name and the two taunt lines are the only per-country data; here sayswhat
            // and both taunts hold the same phrase.
            this.sayswhat = "Xiexie!";
            name = "Miss China";
            tauntdialog1 = "Xiexie!";
            tauntdialog2 = "Xiexie!";
        }

        //character46--------------------------------------------------------------
        public void InitiateMissCanada()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            mustSurvive = true;

            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            this.NeverShowLifeBar = true;

            // Canada's sayswhat and first taunt differ only by the space after the comma, and the
            // second taunt is shorter, so the three strings are set one by one rather than copied
            // from each other.
            this.sayswhat = "Thanks, eh!";
            name = "Miss Canada";
            tauntdialog1 = "Thanks,eh!";
            tauntdialog2 = "Thanks!";

        }

        //character46--------------------------------------------------------------
        public void InitiateMissFrance()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            mustSurvive = true;

            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            this.NeverShowLifeBar = true;

            // Same pattern as the China setup: one phrase used for sayswhat and both taunts.
            this.sayswhat = "Merci!";
            name = "Miss France";
            tauntdialog1 = "Merci!";
            tauntdialog2 = "Merci!";
        }

        //character46--------------------------------------------------------------
        public void InitiateMissRussia()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            mustSurvive = true;

            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            this.NeverShowLifeBar = true;

            // One phrase again for sayswhat and both taunts.
            this.sayswhat = "Spasibo!";
            name = "Miss Russia";
            tauntdialog1 = "Spasibo!";
            tauntdialog2 = "Spasibo!";
        }

        //character46--------------------------------------------------------------
        public void InitiateMissJapan()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            mustSurvive = true;

            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            this.NeverShowLifeBar = true;

            // One phrase again for sayswhat and both taunts.
            this.sayswhat = "Arigato!";
            name = "Miss Japan";
            tauntdialog1 = "Arigato!";
            tauntdialog2 = "Arigato!";
        }

        //character46--------------------------------------------------------------
        public void InitiateMissUK()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            mustSurvive = true;

            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            this.NeverShowLifeBar = true;

            // The display name set below is Miss England while the method is InitiateMissUK; the
            // two taunt strings differ, and sayswhat matches the second one.
            this.sayswhat = "Jolly good!";
            name = "Miss England";
            this.tauntdialog1 = "Thank you!";
            this.tauntdialog2 = "Jolly good!";
        }

        //character46--------------------------------------------------------------
        public void InitiateMissUSA()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            mustSurvive = true;

            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            this.NeverShowLifeBar = true;

            // No sayswhat is set here, so for this contestant that field keeps whatever the Person
            // held before the call.
            name = "Miss USA";
            tauntdialog1 = "Thank you!";
            tauntdialog2 = "Thank you!";
        }

        //character46--------------------------------------------------------------
        public void InitiateMissBrazil()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            mustSurvive = true;

            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            this.NeverShowLifeBar = true;

            this.sayswhat = "Obrigado!";
            name = "Miss Brazil";
            tauntdialog1 = "Obrigado!";
            tauntdialog2 = "Obrigado!";
        }

        //character46--------------------------------------------------------------
        public void InitiateMissMexico()
        {
            //mouth 10-19, eyes 0-9, hair 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;

            isWoman = true;

            mustSurvive = true;

            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;

            this.isEnemy = false;
            this.NeverShowLifeBar = true;

            // The first taunt and sayswhat use the longer phrase, the second taunt a shorter one.
            this.sayswhat = "Muchas gracias!";
            name = "Miss Mexico";
            tauntdialog1 = "Muchas gracias!";
            tauntdialog2 = "Gracias!";
        }


        //character75--------------------------------------------------------------
        public void InitiateDoorMan()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            // The door man wears red on both body and legs, with white head and flesh like the
            // other fixed-colour setups.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.Red, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Red, shadow, this);

            // Idle animation 22 is the same number the lockbox carriers use further down.
            this.idleanimation = 22;
            loottype = 3;

            // Unlike the pageant setups, this character gets real defenses, a counter attack of 7
            // and up to 5 knockdowns, and isRiotCop is set true.
            this.ProjectileDefense = 25;
            this.WalkSpeed = 40;
            this.JumpKickDefense = 50;
            maxhealth = 40;
            kodamagelimit = 15;
            maxknockdowns = 5;
            this.maxsenseTime = 0.75f;
            this.StrikeDefense = 10;
            this.CounterAttack = 7;
            this.isRiotCop = true;

            this.isEnemy = false;
            NeverShowLifeBar = true;
        }



        //character111--------------------------------------------------------------
        public void InitiateProtester()
        {

            // The protester takes its colours from the Person's own colour arrays rather than
            // fixed Color values, using three separate random indices.
            name = "Protester";
            //mouth 10-19, eyes 0-9, lashes 0-9

            int fleshNum = fightscene.GetRandom();
            // Subtracting 10 while the roll is above 9 leaves a non-negative roll at its last
            // digit: a roll of 57 becomes 47, 37, 27, 17 and then 7, giving fleshColors[7].
            while (fleshNum > 9)
            {
                fleshNum -= 10;
            }
            Color fleshColor = fleshColors[fleshNum];

            int legNum = fightscene.GetRandom();
            // Same reduction for the legs, ending in 0 to 9 as an index into legColors.
            while (legNum > 9)
            {
                legNum -= 10;
            }
            Color legColor = legColors[legNum];

            int bodyNum = fightscene.GetRandom();
            // The body index steps by 20 instead, ending in 0 to 19 for protesterbodyColors; a
            // roll of 57 becomes 37 and then 17.
            while (bodyNum > 19)
            {
                bodyNum -= 20;
            }
            Color bodyColor = protesterbodyColors[bodyNum];


            // Only the parts come from AnimationManager here; the colours passed below are the
            // ones rolled above, with the flesh colour used for both the head and flesh slots.
            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), fleshColor, (int)fleshVal.X, (int)fleshVal.Y, fleshColor, (int)body.X, (int)body.Y, bodyColor, 0, Global.AnimationManager.GetRandomLegs(Type), legColor, shadow, this);

            // The loot kind is rolled too: subtracting 5 while above 5 leaves a non-negative roll
            // in 0 to 5, so 83 steps down to 3, 10 stops at 5, and 0 stays 0.
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }

            // talkanimation is assigned again further down as 61, and that later value is the one
            // left when the method returns.
            talkanimation = 64;

            isEnemy = false;

            //assign weapons
            int random = fightscene.GetRandom();

            //draw which object they have
            if (random < 20)
            {
                // One roll picks the held object in bands of 20: below 20 and 40 to 59 both give
                // object 170, 20 to 39 gives 171, 60 to 79 gives 175, and 80 or more gives 174, so
                // a roll of 45 yields 170.
                fightscene.AddObject(position, 170, null, this); //banner t
            }
            else if (random < 40)
            {
                fightscene.AddObject(position, 171, null, this); //banner w
            }
            else if (random < 60)
            {
                fightscene.AddObject(position, 170, null, this); //banner t
            }
            else if (random < 80)
            {
                fightscene.AddObject(position, 175, null, this); //book
            }
            else
            {
                fightscene.AddObject(position, 174, null, this); //Sign
            }

            // Set after AddObject so the flag matches the object just handed over; the idle, walk,
            // run and jump animations then switch to 57 and 58, the same numbers the gun zombie
            // uses while holding its pistol.
            isHoldingObject = true;

            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            talkanimation = 61;

            // Protesters use 3 here, while the gun zombie uses 2.
            maxsenseTime2 = 3;//for when maxsenseTime == 1

            kodamagelimit = 50;
            // A roll above 50 gives 100 health; any roll up to 50 gives 50.
            if (fightscene.GetRandom() > 50)
            {
                maxhealth = 100;
            }
            else
            {
                maxhealth = 50;
            }
            Strength = 1;

            isDocile = true;

            // isEnemy was set false earlier in this method; this later write is the value that
            // stays, alongside isDocile.
            isEnemy = true;

            // The protester is the only setup in this file that sets isSolid, and it sets it
            // false.
            isSolid = false;
        }


        //character-66--------------------------------------------------------------
        public void InitiateVan()
        {
            // The van uses a different PersonAnimation constructor: four texture and colour pairs
            // all taken from Global.ScreenManager.PixelSheet, tinted white, red, red and white,
            // then a float, the shadow and the owner. No random parts are drawn, so every van is
            // built alike.
            fightAnimation = new PersonAnimation(bodysize, Global.ScreenManager.PixelSheet, Color.White, Global.ScreenManager.PixelSheet, Color.Red, Global.ScreenManager.PixelSheet, Color.Red, Global.ScreenManager.PixelSheet, Color.White, 0.01f, shadow, this);



            loottype = 4;

            // The van has the highest health in this file at 200, with jump kick defense 66 and
            // counter attack 5.
            this.CounterAttack = 5;
            this.JumpKickDefense = 66;
            this.maxhealth = 200;

            // Charge settings and speeds are paired here with ninjalike 1 and the ninja strategy
            // set a few lines down.
            this.charge_probability = 80;
            this.ChargeRange = 29;

            ProjectileKnockBack = 0;
            this.maxsenseTime2 = 4;
            this.WalkSpeed = 80;
            this.RunSpeed = 120;

            attack_jumpkick = 80;

            this.ninjalike = 1;

            this.strategy = Strategy.ninja;




            // Every stance animation is set to 0, and defaultidleanimation is set along with
            // idleanimation so both agree on 0.
            this.idleanimation = 0;
            defaultidleanimation = 0;
            this.guardanimation = 0;
            tauntanimation1 = 0;
            tauntanimation2 = 0;
            this.duckanimation = 0;

            // WaitForWhatRange is set to 50 only in this setup.
            WaitForWhatRange = 50;

            name = "Old Van";
        }


        //character-28--------------------------------------------------------------
        public void InitiateHizbolliaYouth()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            // The shirt colour is passed for both the body and the legs, so they match; the skin
            // colour goes in the flesh slot while the head stays white.
            Color shirt = new Color(7, 7, 9);
            Color skin = new Color(190, 127, 63);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, skin, (int)body.X, (int)body.Y, shirt, 0, Global.AnimationManager.GetRandomLegs(Type), shirt, shadow, this);

            loottype = 5;

            // The plain youth has 15 health and no jump kick or projectile defense, with counter
            // attack 30 and strike defense 10.
            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            this.maxhealth = 15;

            this.JumpKickDefense = 0;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 0;
        }





        //character-34--------------------------------------------------------------
        public void InitiateHizbolliaZombieYouth()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            Color shirt = new Color(7, 7, 9);
            // The zombie youth is the same build with a grey skin colour in place of the youth's
            // skin.
            Color skin = new Color(150, 150, 150);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, skin, (int)body.X, (int)body.Y, shirt, 0, Global.AnimationManager.GetRandomLegs(Type), shirt, shadow, this);

            loottype = 5;

            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            // More health than the plain youth, 35 against 15, plus projectile defense 20 and a
            // spin dash value of 70.
            this.maxhealth = 35;

            this.JumpKickDefense = 0;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 20;
            this.attack_spindash = 70;
        }

        //character- 35--------------------------------------------------------------
        public void InitiateHizbolliaZombieWithGun()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9
            Color shoes = Color.SandyBrown;
            // Two independent rolls: one above 35 turns the shoes olive, another above 50 turns
            // the belt olive, so all four colour combinations can occur.
            if (fightscene.GetRandom() > 35) { shoes = Color.Olive; }

            Color belt = Color.SandyBrown;
            if (fightscene.GetRandom() > 50) { belt = Color.Olive; }

            Color skin = new Color(150, 150, 150);

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            // The shoes colour goes in the slot other setups use for the shirt, and the belt
            // colour in the legs slot.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, skin, (int)body.X, (int)body.Y, shoes, 0, Global.AnimationManager.GetRandomLegs(Type), belt, shadow, this);

            loottype = 5;

            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            this.maxhealth = 40;

            this.JumpKickDefense = 30;
            this.attack_jumpkick = 40;
            this.ProjectileDefense = 25;
            this.attack_spindash = 50;

            // likesguns 100 pairs with the pistol, object 42, handed to this person just below.
            likesguns = 100;

            fightscene.AddObject(position, 42, null, this); //pistol
            isHoldingObject = true;

            // While holding the pistol the zombie uses the holding animations 57 and 58, the same
            // ones the protester uses.
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;

            maxsenseTime2 = 2;//for when maxsenseTime == 1
        }

        //character-36--------------------------------------------------------------
        public void InitiateHizbolliaZombieCocktailThrower()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            Color shirt = new Color(7, 7, 9);
            Color skin = new Color(150, 150, 150);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, skin, (int)body.X, (int)body.Y, shirt, 0, Global.AnimationManager.GetRandomLegs(Type), shirt, shadow, this);

            // AddObject has to leave this person's HeldObject set, since the next line reads
            // HeldObject.IsActive; with no held object that line would throw a
            // NullReferenceException.
            fightscene.AddObject(position, 29, null, this); //cocktail
            HeldObject.IsActive = false;

            snipetendancy = 100;
            // StrikeDefense 45 is overwritten with 10 a few lines down, so 10 is what the
            // character ends with.
            StrikeDefense = 45;

            loottype = 5;

            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            this.maxhealth = 15;

            this.JumpKickDefense = 0;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 0;

            // throwscocktails is set together with snipetendancy 100 above and the inactive
            // cocktail as the held object.
            throwscocktails = true;
        }

        //character-25--------------------------------------------------------------
        public void InitiateHizbolliaCocktailThrower()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            // Same build as the zombie cocktail thrower apart from the skin colour, which matches
            // the plain youth.
            Color shirt = new Color(7, 7, 9);
            Color skin = new Color(190, 127, 63);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, skin, (int)body.X, (int)body.Y, shirt, 0, Global.AnimationManager.GetRandomLegs(Type), shirt, shadow, this);

            fightscene.AddObject(position, 29, null, this); //cocktail
            // The same HeldObject requirement as in the zombie thrower: AddObject must have set it
            // before this read.
            HeldObject.IsActive = false;

            snipetendancy = 100;
            // As in the zombie thrower, this 45 is replaced by the StrikeDefense of 10 set below.
            StrikeDefense = 45;

            loottype = 5;

            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            this.maxhealth = 15;

            this.JumpKickDefense = 0;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 0;

            throwscocktails = true;
        }

        //character- 37--------------------------------------------------------------
        public void InitiateHizbolliaBeret()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            Color shirt = new Color(7, 7, 9);
            // The beret uses the plain youth's shirt and skin colours.
            Color skin = new Color(190, 127, 63);

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, skin, (int)body.X, (int)body.Y, shirt, 0, Global.AnimationManager.GetRandomLegs(Type), shirt, shadow, this);

            loottype = 5;

            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            // Compared with the plain youth, the beret has 25 health, jump kick defense 20,
            // projectile defense 40 and a flash kick value of 90.
            this.maxhealth = 25;

            this.JumpKickDefense = 20;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 40;
            this.attack_flashkick = 90;
        }

        //character- 158--------------------------------------------------------------
        public void InitiateHizbolliaWraith()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            Color skin = new Color(135, 35, 9);

            // The wraith passes white to every colour slot while still drawing random head, body,
            // flesh and legs.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 5;

            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            this.maxhealth = 18;

            this.JumpKickDefense = 0;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 0;

            // callingscorpions 50 and spin dash 80 are set only for the wraith.
            callingscorpions = 50;
            attack_spindash = 80;

            // On a roll above 50 the wraith carries a lockbox, object 274, and switches idle to 22
            // and walk and run to 23; otherwise no object is added, its animations are not changed
            // here, and isHoldingObject is not touched.
            if (fightscene.GetRandom() > 50)
            {
                fightscene.AddObject(position, 274, null, this); //lockbox (holding idle)
                isHoldingObject = true;

                idleanimation = 22;
                walkanimation = 23;
                runanimation = 23;
            }
        }

        //character- 282--------------------------------------------------------------
        public void InitiateHizbolliaSkeletonHizbollian()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            Color skin = new Color(135, 35, 9);

            // Same white build as the wraith, with random parts.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 5;

            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            this.maxhealth = 28;

            this.JumpKickDefense = 0;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 0;

            // Unlike the wraith, the skeleton always gets the lockbox and the holding animations,
            // and has 28 health against the wraith's 18.
            fightscene.AddObject(position, 274, null, this); //lockbox (holding idle)
            isHoldingObject = true;

            idleanimation = 22;
            walkanimation = 23;
            runanimation = 23;
        }

        //character- 283--------------------------------------------------------------
        public void InitiateHizbolliaWanderer()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            Color skin = new Color(135, 35, 9);

            // Fixed 3 and 6 take the place of the random body pick and fixed 30 the place of the
            // random legs pick, so each wanderer gets the same body and legs arguments; only the
            // head and flesh are random.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, 3, 6, Color.White, 0, 30, Color.White, shadow, this);

            loottype = 5;

            // The wanderer's counter attack of 10 and knock-out limit of 6 are lower than the
            // youth setups' 30 and 12.
            this.CounterAttack = 10;
            this.StrikeDefense = 10;
            this.kodamagelimit = 6;
            this.maxhealth = 15;

            this.JumpKickDefense = 0;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 0;
        }

        //character- 268--------------------------------------------------------------
        public void InitiateHizbolliaGhostWanderer()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            Color skin = new Color(135, 35, 9);

            // Color.White * 0.4f scales all four channels, alpha included, to 40 percent and is
            // used in every colour slot, which draws the ghost see-through under the usual
            // premultiplied alpha blending. Flesh and body both use fixed 3 and 8 and the legs
            // fixed 30, so only the head is random.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White * 0.4f, 3, 8, Color.White * 0.4f, 3, 8, Color.White * 0.4f, 0, 30, Color.White * 0.4f, shadow, this);

            loottype = 5;

            // Stats match the living wanderer exactly.
            this.CounterAttack = 10;
            this.StrikeDefense = 10;
            this.kodamagelimit = 6;
            this.maxhealth = 15;

            this.JumpKickDefense = 0;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 0;
        }


        //character- 288--------------------------------------------------------------
        public void InitiateHizbolliaWandererDead()
        {
            //mouth 10-19, eyes 0-9, lashes 0-9

            Vector2 body = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshVal = Global.AnimationManager.GetRandomFlesh(Type);

            Color skin = new Color(135, 35, 9);

            // The dead wanderer uses the same fixed body and legs arguments as the living
            // wanderer.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshVal.X, (int)fleshVal.Y, Color.White, 3, 6, Color.White, 0, 30, Color.White, shadow, this);

            loottype = 5;

            this.CounterAttack = 10;
            this.StrikeDefense = 10;
            // The dead wanderer has the lowest health in this file, 8, and a knock-out limit of 5.
            this.kodamagelimit = 5;
            this.maxhealth = 8;

            this.JumpKickDefense = 0;
            this.attack_jumpkick = 0;
            this.ProjectileDefense = 0;
        }
    }
}
