/*
 * Configures a Person as one of many enemy kinds, one public method per kind, with every method
 * writing straight into the shared Person fields. Nearly every method follows the same path: draw
 * a random body and flesh pair plus a head and legs from Global.AnimationManager for the current
 * Type, build a new PersonAnimation with those picks and per-kind tints, then set combat stats,
 * animation ids, loot, dialog and behaviour values. Some methods also spawn a held object or a
 * motorcycle through fightscene at the current position, and several draw random numbers from
 * fightscene.GetRandom. Type, position, shadow and fightscene must therefore be set before a
 * method runs, and later assignments in a method override earlier ones to the same field.
 */
namespace TaskForce
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;

    partial class Person
    {
        /// <summary>
        /// Builds a large enemy. The size fields are assigned before the PersonAnimation is built
        /// because bodysize is passed as the constructor's first argument, so reordering would
        /// build the animation with the previous size. Health, strength and defence values here are
        /// the highest among the humanoid set-ups in this file apart from a few robots.
        /// </summary>
        public void InitiateHugeWereWolf()
        {
            Vector2 body;
            Vector2 flesh;
            name = "Wolfman";
            // The body and flesh picks come back as Vector2 values whose X and Y are cast to int
            // and passed in pairs to the PersonAnimation constructor, so any fractional part is
            // dropped.
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            bodysize = 3;
            bodysizedrawoffset = 4;
            // The second argument is 2 here, while most smaller enemies pass 0 and the size 1
            // kinds pass 1. Only the leg tint is non-white.
            fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 1, Global.AnimationManager.GetRandomLegs(Type), Color.Tan, this.shadow, this);
            this.loottype = 3;
            lifebaryextraoffset = 6;
            maxhealth = 200;
            Strength = 28;
            CounterAttack = 65;
            ChanceOfCombo = 70;
            StrikeDefense = 54;
            kodamagelimit = 53;
            JumpKickDefense = 75;
            standingjumpchance = 0;
            strengthrequiredtograb = 50f;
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
            tauntanimation1 = 40;
            tauntanimation2 = 41;
            ChargeRange = 8;
            PreferredAttackRange = 75;
            maxsenseTime = .75f;
            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 50;
            charge_probability = 100;
            wigglestoescape = 30;
            grabjumpkicker_probability = 30;
            givesexperience = 90;
            Escapability = 25;
            // Copies the current value of chargeAnimation into runanimation, so the run animation
            // only changes if chargeAnimation already holds its intended value at this point; a
            // later change to chargeAnimation does not carry over.
            runanimation = chargeAnimation;
            dashattackspeed = 180;
            RunSpeed = 140;
            groundshakingstomp_probability = 20;
        }
        /// <summary>
        /// Builds a second large enemy whose stats, animation ids and probabilities match the
        /// werewolf set-up value for value. The differences are the name, the leg tint and a
        /// smaller lifebaryextraoffset of 2 instead of 6. A stat change meant for both kinds has to
        /// be made in both methods.
        /// </summary>
        public void InitiateHugeDeadBoss()
        {
            Vector2 body;
            Vector2 flesh;
            bodysizedrawoffset = 4;
            bodysize = 3;
            name = "Giant Corpse";
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 1, Global.AnimationManager.GetRandomLegs(Type), Color.DarkSeaGreen, this.shadow, this);
            this.loottype = 3;
            lifebaryextraoffset = 2;
            maxhealth = 200;
            Strength = 28;
            CounterAttack = 65;
            ChanceOfCombo = 70;
            StrikeDefense = 54;
            kodamagelimit = 53;
            JumpKickDefense = 75;
            standingjumpchance = 0;
            strengthrequiredtograb = 50f;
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
            tauntanimation1 = 40;
            tauntanimation2 = 41;
            ChargeRange = 8;
            PreferredAttackRange = 75;
            maxsenseTime = .75f;
            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 50;
            charge_probability = 100;
            wigglestoescape = 30;
            grabjumpkicker_probability = 30;
            givesexperience = 90;
            Escapability = 25;
            // Same copy of chargeAnimation as in the werewolf set-up, taken at the moment this
            // line runs.
            runanimation = chargeAnimation;
            dashattackspeed = 180;
            RunSpeed = 140;
            groundshakingstomp_probability = 20;
        }
        /// <summary>
        /// Sets up an unnamed object-carrying enemy. bodysize is not assigned here, so the
        /// animation is built with whatever size the field already holds.
        /// </summary>
        public void InitiateTanSkull()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.Crimson, (int)body.X, (int)body.Y, Color.Crimson, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Crimson, this.shadow, this);
            this.loottype = 5;
            CounterAttack = 30;
            spinkicks = true;
            JumpKickDefense = 50;
            attack_jumpkick = 80;
            Strength = 20;
            // Spawns an object of kind 54 at the current position with this person as its owner,
            // so position must already be valid. isHoldingObject is set right after so the held
            // state matches the spawned object, and the idle, walk, run and jump ids are then
            // replaced together.
            fightscene.AddObject(position, 54, null, this);
            WalkSpeed = 30;
            isHoldingObject = true;
            idleanimation = 22;
            walkanimation = 23;
            runanimation = 23;
            jumpanimation = 22;
            maxsenseTime = .75f;
            kodamagelimit = 11;
            maxhealth = 33;
            // Both down dialog lines are cleared to empty strings, replacing any text the fields
            // held before.
            downdialog1 = "";
            downdialog2 = "";
        }
        /// <summary>
        /// Sets up a female enemy tinted black in every part, with ninja stars enabled and both
        /// jump kick and flash kick set to 100.
        /// </summary>
        public void InitiateShadow()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            name = "Shadow";
            throwsninjastars = true;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Black, (int)flesh.X, (int)flesh.Y, Color.Black, (int)body.X, (int)body.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Black, this.shadow, this);
            this.loottype = 4;
            CounterAttack = 25;
            StrikeDefense = 12;
            kodamagelimit = 15;
            JumpKickDefense = 20;
            maxhealth = 149;
            isWoman = true;
            attack_jumpkick = 100;
            attack_flashkick = 100;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            KnockBackOpponent = 50;
            givesexperience = 90;
            maxsenseTime2 = 3f;
            Escapability = 30;
            strengthrequiredtograb = 28;
            ProjectileKnockBack = 45;
            dashattackspeed = 200;
            // HeadDrawOffset is written after fightAnimation is replaced, because it changes the
            // new animation object; done earlier it would change the old animation, which is then
            // discarded.
            fightAnimation.HeadDrawOffset = new Vector2(0, 1);
            downdialog1 = "";
            downdialog2 = "";
        }
        /// <summary>
        /// Sets up a robot enemy that never jump kicks (attack_jumpkick 0), has a raised
        /// ProjectileDefense of 55, chanceofdecapitation 100 and bloodtype 1. The robot kinds in
        /// this file use bloodtype 1 and clear all four dialog lines.
        /// </summary>
        public void InitiateRobot1()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            name = "5XL";
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, this.shadow, this);
            this.loottype = 3;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 44;
            maxhealth = 64;
            JumpKickDefense = 40;
            attack_jumpkick = 0;
            ProjectileDefense = 55;
            chanceofdecapitation = 100;
            // The head is drawn 3 units up on the animation just built, the same offset most robot
            // kinds use.
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
            bloodtype = 1;
            downdialog1 = "";
            downdialog2 = "";
            tauntdialog1 = "";
            tauntdialog2 = "";
        }
        /// <summary>
        /// Starts from the same robot values as the previous kind, then adds a held object of kind
        /// 43. Several fields are assigned twice, and the later values are the ones that stay:
        /// CounterAttack ends at 2, kodamagelimit at 25 and maxhealth at 20.
        /// </summary>
        public void InitiateRobot2()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            name = "6XL";
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, this.shadow, this);
            this.loottype = 3;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 44;
            maxhealth = 84;
            JumpKickDefense = 40;
            attack_jumpkick = 0;
            ProjectileDefense = 55;
            chanceofdecapitation = 0;
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
            bloodtype = 1;
            CounterAttack = 2;
            likesguns = 100;
            // The object is spawned at the current position with this person as owner. The next
            // lines set isHoldingObject and the idle, walk, run and jump ids, the same sequence
            // used by every other method here that spawns a held object.
            fightscene.AddObject(position, 43, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            kodamagelimit = 25;
            maxhealth = 20;
            maxsenseTime2 = 3.5f;
            downdialog1 = "";
            downdialog2 = "";
            tauntdialog1 = "";
            tauntdialog2 = "";
        }
        /// <summary>
        /// Sets up a heavily armoured robot that also carries an object of kind 43. A kodamagelimit
        /// of 9999 and strengthrequiredtograb of 150 make it far harder to knock out or grab than
        /// the other robots, and CounterAttack is 100.
        /// </summary>
        public void InitiateRobot3()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            name = "7XL";
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, this.shadow, this);
            this.loottype = 3;
            StrikeDefense = 10;
            kodamagelimit = 9999;
            JumpKickDefense = 40;
            attack_jumpkick = 0;
            ProjectileDefense = 55;
            chanceofdecapitation = 0;
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
            bloodtype = 1;
            CounterAttack = 100;
            likesguns = 100;
            // Uses the same object kind and the same held-object animation ids as the previous
            // robot, so both kinds share the same carrying look.
            fightscene.AddObject(position, 43, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            maxsenseTime2 = 2.5f;
            strengthrequiredtograb = 150;
            maxhealth = 175;
            downdialog1 = "";
            downdialog2 = "";
            tauntdialog1 = "";
            tauntdialog2 = "";
        }
        /// <summary>
        /// Sets up a suicide bomber. The first random draw chooses the trigger style and the second
        /// scales a sensitivity value.
        /// </summary>
        public void InitiateSuicideRobot()
        {
            suicidebombing = 100;
            // Picks the explosion mode from one draw: below 45 only explodesclose, 45 to 89 only
            // explodesfar, and 90 or more both. For example, 30 gives close only, 60 gives far
            // only and 95 sets both flags.
            int rand = fightscene.GetRandom();
            if (rand < 45) explodesclose = true;
            else if (rand < 90) explodesfar = true;
            else { explodesclose = true; explodesfar = true; }
            // A second, independent draw is doubled, so a draw of 37 gives a sensitivity of 74.
            suicidebombingtriggersensitivity = fightscene.GetRandom() * 2;
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, this.shadow, this);
            this.loottype = 4;
            snipetendancy = 100;
            StrikeDefense = 40;
        }
        /// <summary>
        /// Sets up a weak rider (health 15, kodamagelimit 4) that comes with its own motorcycle.
        /// The body and flesh tints use a custom brown colour and the legs use olive.
        /// </summary>
        public void InitiateRobotOnMotorcycle()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            Color legcolor = Color.Olive;
            Color bodymod = new Color(45, 17, 0);
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, bodymod, (int)body.X, (int)body.Y, bodymod, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, this.shadow, this);
            this.loottype = 2;
            this.CounterAttack = 10;
            this.StrikeDefense = 5;
            kodamagelimit = 4;
            callingmotorcycles = 0;
            maxhealth = 15;
            // Creates the motorcycle at the rider's current position with a velocity of minus 15
            // on X and a 68 by 48 rectangle, and keeps the returned reference in the motorcycle
            // field. Tracking of the player is switched on through that reference, so it must be
            // assigned before the property is set.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0, ProjectileType.motorcycle, "", new Rectangle(0, 0, 68, 48));
            motorcycle.MotorcycleTracksPlayer = true;
            name = "Octo9";
            chanceofdecapitation = 100;
            bloodtype = 1;
            downdialog1 = "";
            downdialog2 = "";
            tauntdialog1 = "";
            tauntdialog2 = "";
        }
        /// <summary>
        /// Sets up a gold-tinted robot carrying an object of kind 44. With health 200,
        /// kodamagelimit 95 and a ChargeRange of 10, it is the toughest of the object-carrying
        /// robots here apart from the kind with kodamagelimit 9999.
        /// </summary>
        public void InitiateRobotWithMiniGun()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            Color legcolor = Color.Olive;
            Color bodymod = Color.Gold;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, bodymod, (int)body.X, (int)body.Y, bodymod, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, this.shadow, this);
            this.loottype = 4;
            CounterAttack = 12;
            likesguns = 100;
            // Spawns the held object at the current position, followed by the same holding flag
            // and animation id sequence used by the other object carriers.
            fightscene.AddObject(position, 44, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            kodamagelimit = 95;
            maxhealth = 200;
            maxsenseTime2 = 3f;
            ChargeRange = 10;
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
            bloodtype = 1;
            downdialog1 = "";
            downdialog2 = "";
            tauntdialog1 = "";
            tauntdialog2 = "";
        }
        /// <summary>
        /// Sets up a size 1 enemy. bodysize is assigned first because the constructor receives it,
        /// and the second constructor argument is 1 to match. grab_probabilty is 100 and
        /// strengthrequiredtograb is 50.
        /// </summary>
        public void InitiateCyborgGator()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            bodysize = 1;
            Color darkgreen = new Color(44, 68, 65);
            darkgreen = new Color(62, 96, 46);
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.SeaGreen, 0, Global.AnimationManager.GetRandomLegs(Type), Color.SeaGreen, this.shadow, this);
            loottype = 3;
            Strength = 40;
            maxhealth = 250;
            CounterAttack = 55;
            strengthrequiredtograb = 50;
            grab_probabilty = 100;
            kodamagelimit = 90;
            name = "Cyborg Gator";
            givesexperience = 75;
            talkanimation = 64;
            attack_jumpkick = 30;
            attack_flashkick = 70;
            // overridebossmultiplier and dropfruitbeforedeathchance 3 are set together here and in
            // the big robot set-up.
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
        }
        /// <summary>
        /// Sets up a size 1 enemy with very dark grey tints, built from RGB values of 9 and 19.
        /// attack_electrocute and grab_probabilty are both 100 and DashDefense is 50.
        /// </summary>
        public void InitiateCyborgSharkMan()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            bodysize = 1;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            Microsoft.Xna.Framework.Color color1 = new Microsoft.Xna.Framework.Color(9, 9, 9);
            Microsoft.Xna.Framework.Color color2 = new Microsoft.Xna.Framework.Color(19, 19, 19);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, color1, (int)body.X, (int)body.Y, color1, 0, Global.AnimationManager.GetRandomLegs(Type), color2, this.shadow, this);
            talkanimation = 64;
            attack_jumpkick = 40;
            maxhealth = 100;
            kodamagelimit = 100;
            attack_flashkick = 10;
            spinkicks = false;
            CounterAttack = 20;
            fightAnimation.HeadDrawOffset = new Vector2(0, -5);
            bloodtype = 1;
            // The default and current idle ids are both set to 112, so returning to the default
            // idle shows the same animation as the start.
            defaultidleanimation = 112;
            idleanimation = 112;
            attack_electrocute = 100;
            grab_probabilty = 100;
            DashDefense = 50;
            downdialog1 = "";
            downdialog2 = "";
            tauntdialog1 = "";
            tauntdialog2 = "";
        }
        /// <summary>
        /// Sets up a jumpy, counter-heavy enemy at normal size, with the same dark tints as the
        /// previous kind. No name, loottype or dialog is assigned here, so those fields keep
        /// whatever values they already hold.
        /// </summary>
        public void InitiateCyborgRat()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            Microsoft.Xna.Framework.Color color1 = new Microsoft.Xna.Framework.Color(9, 9, 9);
            Microsoft.Xna.Framework.Color color2 = new Microsoft.Xna.Framework.Color(19, 19, 19);
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, color1, (int)body.X, (int)body.Y, color1, 0, Global.AnimationManager.GetRandomLegs(Type), color2, this.shadow, this);
            talkanimation = 64;
            attack_jumpkick = 60;
            maxhealth = 40;
            attack_flashkick = 50;
            spinkicks = true;
            CounterAttack = 80;
            snipetendancy = 80;
            walkanimation = 109;
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
        }
        /// <summary>
        /// Sets up a size 1 robot with a JumpKickDefense of 99 and no jump kick of its own. The
        /// bodysize assignment comes before the constructor for the same reason as in the other
        /// size 1 kinds.
        /// </summary>
        public void InitiateBigRobot()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            bodysize = 1;
            name = "Mod";
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, this.shadow, this);
            this.loottype = 3;
            givesexperience = 90;
            CounterAttack = 30;
            StrikeDefense = 20;
            kodamagelimit = 80;
            maxhealth = 90;
            JumpKickDefense = 99;
            attack_jumpkick = 0;
            ProjectileDefense = 55;
            chanceofdecapitation = 0;
            bloodtype = 1;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            Strength = 30;
            downdialog1 = "";
            downdialog2 = "";
            tauntdialog1 = "";
            tauntdialog2 = "";
        }
        /// <summary>
        /// Sets up an olive robot carrying an object of kind 88. attack_spindash is 20 and
        /// ChargeRange is 8.
        /// </summary>
        public void InitiateRobotFlameThrower()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Olive, (int)flesh.X, (int)flesh.Y, Color.DarkGray, (int)body.X, (int)body.Y, Color.Olive, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Olive, this.shadow, this);
            this.loottype = 3;
            CounterAttack = 10;
            spinkicks = true;
            attack_jumpkick = 10;
            attack_spindash = 20;
            kodamagelimit = 30;
            maxhealth = 60;
            likesguns = 100;
            fightscene.AddObject(position, 88, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            // maxsenseTime2 takes the value of MaxStateTime instead of a literal, so it follows
            // whatever that member holds when this line runs.
            maxsenseTime2 = MaxStateTime;
            ChargeRange = 8;
            name = "Flamer";
            bloodtype = 1;
            downdialog1 = "";
            downdialog2 = "";
            tauntdialog1 = "";
            tauntdialog2 = "";
        }
        /// <summary>
        /// Sets up a named enemy with 325 health, the highest health in this file, a low
        /// kodamagelimit of 17 and callingdogs 50. Unlike the robots, it gets non-empty down and
        /// taunt dialog lines.
        /// </summary>
        public void InitiateJesseCox()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            Microsoft.Xna.Framework.Color color1 = new Microsoft.Xna.Framework.Color(255, 242, 226);
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, this.shadow, this);
            this.loottype = 5;
            CounterAttack = 25;
            StrikeDefense = 35;
            kodamagelimit = 17;
            maxhealth = 325;
            JumpKickDefense = 20;
            name = "Jesse Cox";
            WalkSpeed = 35;
            callingdogs = 50;
            attack_jumpkick = 50;
            downdialog1 = "MY FACE.";
            downdialog2 = "POOR ME.";
            tauntdialog1 = "BLARG!";
            tauntdialog2 = "HATER!";
        }
        /// <summary>
        /// Sets up a female enemy that also calls dogs at 50, has a WalkSpeed of 50 and uses taunt
        /// animation 72 for both taunts, with its own four dialog lines.
        /// </summary>
        public void InitiateDodger()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            Microsoft.Xna.Framework.Color color1 = new Microsoft.Xna.Framework.Color(255, 242, 226);
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightSteelBlue, this.shadow, this);
            this.loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 22;
            kodamagelimit = 16;
            JumpKickDefense = 20;
            maxhealth = 229;
            isWoman = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            WalkSpeed = 50;
            callingdogs = 50;
            attack_jumpkick = 50;
            downdialog1 = "MY HAIR.";
            downdialog2 = "WHY?";
            tauntdialog1 = "OY!";
            tauntdialog2 = "COME ON!";
        }
        /// <summary>
        /// Sets up a fast female enemy with very high defences and a strategy of Strategy.stripper
        /// and an attitude of Attitude.neutral. IsSolidToPerson false lets other persons pass
        /// through it. attack_spindash is assigned twice, and 220 is the value that remains.
        /// </summary>
        public void InitiateStripperNun()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, this.shadow, this);
            this.loottype = 4;
            CounterAttack = 95;
            StrikeDefense = 92;
            kodamagelimit = 86;
            JumpKickDefense = 80;
            attack_jumpkick = 100;
            IsSolidToPerson = false;
            maxhealth = 159;
            isWoman = true;
            attack_spindash = 10;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            stripperlike = 100;
            strategy = Strategy.stripper;
            attitude = Attitude.neutral;
            WalkSpeed = 60;
            attack_spindash = 220;
            // Both sense timers are short, 0.35 and 0.25, compared with the 0.75 or higher used by
            // the other kinds that set them. picksupobjects is negative.
            maxsenseTime2 = 0.35f;
            maxsenseTime = 0.25f;
            picksupobjects = -10;
            name = "Sister Bubbles";
        }
        /// <summary>
        /// Sets up a weaker variant of the previous female kind, with health 79 and kodamagelimit
        /// 46, and picks a random leg colour first. attack_spindash ends at 120 after its second
        /// assignment.
        /// </summary>
        public void InitiateStripperWoman()
        {
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            int randomspot;
            // Reduces the draw by 18 until it is 18 or less, so 40 becomes 22 and then 4. A draw
            // that already is 18 or less is used unchanged, so luchadorlegcolors must have an
            // entry for every index that can reach this line.
            randomspot = fightscene.GetRandom();
            while (randomspot > 18) randomspot -= 18;
            Color legcolor = luchadorlegcolors[randomspot];
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            // The randomly chosen colour is passed in the body tint slot, not the leg tint slot,
            // while the legs themselves are tinted white.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, legcolor, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, this.shadow, this);
            this.loottype = 4;
            CounterAttack = 35;
            StrikeDefense = 22;
            kodamagelimit = 46;
            JumpKickDefense = 20;
            attack_jumpkick = 40;
            IsSolidToPerson = false;
            maxhealth = 79;
            isWoman = true;
            attack_spindash = 10;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            WalkSpeed = 50;
            attack_spindash = 120;
            maxsenseTime2 = 0.45f;
            maxsenseTime = 0.35f;
            picksupobjects = -10;
        }
        /// <summary>
        /// Sets up an enemy whose loot type is chosen at random and which jump kicks only on some
        /// spawns. idleanimation, defaultidleanimation and guardanimation are all set to 108.
        /// </summary>
        public void InitiateStripper1()
        {
            int randomspot;
            JumpKickDefense = 10;
            WalkSpeed = 30;
            StrikeDefense = 60;
            snipetendancy = 100;
            Color legcolor;
            // Folds the draw down by 8 until it is 8 or less before indexing SkinheadLegColors.
            // For example, 20 becomes 12 and then 4.
            randomspot = fightscene.GetRandom();
            while (randomspot > 8) randomspot -= 8;
            legcolor = SkinheadLegColors[randomspot];
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, this.shadow, this);
            // The loot type comes from a new draw reduced by 5 until it is 5 or less, so 13
            // becomes 8 and then 3. A draw of 5 or less is used unchanged.
            this.loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;
            // A separate draw above 75 sets attack_jumpkick to 10. Otherwise the field keeps its
            // previous value.
            if (fightscene.GetRandom() > 75) attack_jumpkick = 10;
            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;
            name = "Sexy Dude";
        }
        /// <summary>
        /// Sets up a weak rider with its own motorcycle, using the same health, defence and
        /// motorcycle set-up as the robot rider, but the idle, default idle and guard animations
        /// are all set to 108.
        /// </summary>
        public void InitiateStripperOnMotorcycle()
        {
            int randomspot;
            randomspot = fightscene.GetRandom();
            while (randomspot > 18) randomspot -= 18;
            Color legcolor = luchadorlegcolors[randomspot];
            if (fightscene.GetRandom() > 50) legcolor = Color.White;
            Microsoft.Xna.Framework.Vector2 body;
            Microsoft.Xna.Framework.Vector2 flesh;
            body = Global.AnimationManager.GetRandomBody(Type);
            flesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)flesh.X, (int)flesh.Y, Color.White, (int)body.X, (int)body.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, this.shadow, this);
            this.loottype = 2;
            this.CounterAttack = 10;
            this.StrikeDefense = 5;
            kodamagelimit = 4;
            callingmotorcycles = 0;
            maxhealth = 15;
            // Creates the motorcycle at the current position, stores the returned reference and
            // turns on player tracking through it, in the same order as the robot rider.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0, ProjectileType.motorcycle, "", new Rectangle(0, 0, 68, 48));
            motorcycle.MotorcycleTracksPlayer = true;
            name = "Octavio";
            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;
        }

    }
}
