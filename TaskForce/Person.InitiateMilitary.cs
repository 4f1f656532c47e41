/*
 * Configures individual Person character variants. Each Initiate method builds fightAnimation from
 * head, flesh, body and leg pieces picked through Global.AnimationManager for the current Type and
 * tints them with fixed or randomly rolled colors. It then overwrites combat, loot, naming and
 * experience fields. Several methods also spawn a held object or a vehicle through fightscene and
 * swap the idle, walk, run and jump animation indices to match. The methods return nothing and
 * read instance state such as Type, bodysize, shadow, position and fightscene, so those must be
 * ready before the call. Random rolls come from fightscene.GetRandom and are folded into small
 * ranges by repeated subtraction.
 */
#region Using Statements
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace TaskForce
{	
	partial class Person
	{
		/// <summary>
		/// Builds the "Fashionable Thug". Randomly picked animation pieces get fixed tints: white
		/// head, tan flesh, and red body and legs. It then sets the thug's melee, loot and
		/// experience stats.
		/// </summary>
		public void InitiateFashionableThug()
		{
			// Folds the roll into 1..18 by subtracting 18 while it is larger, so 40 becomes 22 and
			// then 4. A roll of 0 or below is left unchanged. Because the result can reach 18,
			// luchadorlegcolors must hold at least 19 entries.
			int random = fightscene.GetRandom();
			while (random > 18)
				random -= 18;

			Color mask = luchadorlegcolors[random];

			if (fightscene.GetRandom() > 50) mask = Color.White;

			// GetRandomBody and GetRandomFlesh return vectors. Their X and Y are cast to int and
			// passed as two separate PersonAnimation arguments each.
			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			// The second argument follows bodysize: it is 0 here and 1 in the methods that first
			// set bodysize to 1.
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.Tan, (int)RandomBody.X, (int)RandomBody.Y, Color.Red, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Red, shadow, this);

			loottype = 4;
			CounterAttack = 40;
			likesguns = 10;
			Strength = 35;
			spinkicks = true;
			maxhealth = 130;
			altbodyblack = true;
			attack_jumpkick = 50;
			ProjectileKnockBack = 25;
			CounterAttack = 15;
			name = "Fashionable Thug";
			overridebossmultiplier = true;
			dropfruitbeforedeathchance = 3;

			givesexperience = 60;
		}
		/// <summary>
		/// Sets up a rider named "Octavio" with 15 health who spawns together with a vehicle that
		/// tracks the player.
		/// </summary>
		public void InitiateLuchadorOnMotorcycle()
		{
			// Uses the same fold into 1..18 as InitiateFashionableThug.
			int random = fightscene.GetRandom();
			while (random > 18) random -= 18;

			// Takes a tint from luchadorlegcolors by the folded roll. A second roll above 50
			// replaces it with white, and the result colors both the body and the legs below.
			Color mask = luchadorlegcolors[random];
			//Chance of plain white legs
			if (fightscene.GetRandom() > 50) mask = Color.White;

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.Tan, (int)RandomBody.X, (int)RandomBody.Y, mask, 0, Global.AnimationManager.GetRandomLegs(Type), mask, shadow, this);

			loottype = 2;

			CounterAttack = 10;
			StrikeDefense = 5;
			kodamagelimit = 4;

			callingmotorcycles = 0;
			maxhealth = 15;

			// Registers the vehicle at the rider's current position with a (-15, 0) vector, an
			// empty string and a 68 by 48 rectangle. The returned object is kept in motorcycle, so
			// position must already be set before this call.
			this.motorcycle = (fightscene.AddMotorcycle(position, new Vector2(-15f, 0f), 0f, ProjectileType.motorcycle, "", new Rectangle(0, 0, 68, 48)));
			// This line dereferences motorcycle, so it depends on AddMotorcycle having returned an
			// object.
			motorcycle.MotorcycleTracksPlayer = true;

			name = "Octavio";
		}
		/// <summary>
		/// Matches InitiateLuchadorOnMotorcycle in appearance, stats and name. Only the
		/// ProjectileType passed to AddMotorcycle differs.
		/// </summary>
		public void InitiateForkLifter()
		{
			int random = fightscene.GetRandom();
			while (random > 18) random -= 18;

			Color mask = luchadorlegcolors[random];
			//Chance of plain white legs
			if (fightscene.GetRandom() > 50) mask = Color.White;

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.Tan, (int)RandomBody.X, (int)RandomBody.Y, mask, 0, Global.AnimationManager.GetRandomLegs(Type), mask, shadow, this);

			loottype = 2;

			CounterAttack = 10;
			StrikeDefense = 5;
			kodamagelimit = 4;

			callingmotorcycles = 0;
			maxhealth = 15;

			this.motorcycle = (fightscene.AddMotorcycle(position, new Vector2(-15f, 0f), 0f, ProjectileType.forklift, "", new Rectangle(0, 0, 68, 48)));
			motorcycle.MotorcycleTracksPlayer = true;

			name = "Octavio";
		}
		/// <summary>
		/// Builds a blue-tinted fighter with blurryhead, spin kicks, 75 health and snipetendancy
		/// 100. No color is rolled, so only the animation pieces vary between spawns.
		/// </summary>
		public void InitiateBlurryMaster()
		{
			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.White, (int)RandomBody.X, (int)RandomBody.Y, Color.Blue, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Blue, shadow, this);

			loottype = 5;

			CounterAttack = 10;

			spinkicks = true;
			JumpKickDefense = 50;
			attack_jumpkick = 10;
			maxhealth = 75;
			altbodyblack = true;

			attack_jumpkick = 10;

			blurryhead = true;

			snipetendancy = 100;
		}
		/// <summary>
		/// First of three chef variants that share all-white tints and nearly all combat stats.
		/// Chefs 1 and 2 differ only in maxhealth (65 and 55). Chef 3 has 75 health and WalkSpeed
		/// 40 and holds nothing.
		/// </summary>
		public void InitiateMasterChef1()
		{
			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.White, (int)RandomBody.X, (int)RandomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

			loottype = 5;

			CounterAttack = 10;

			spinkicks = true;
			JumpKickDefense = 50;
			attack_jumpkick = 40;
			maxhealth = 65;
			altbodyblack = true;

			StrikeDefense = 20;
			StompDefense = 90;
			ProjectileDefense = 20;
			Strength = 11;
			ChanceOfCombo = 70;
			spinkicks = true;
			kodamagelimit = 10;

			attack_spindash = 100;
			attack_flashkick = 100;
			

			// Spawns object 53 at the chef's position with this person as holder. The
			// isHoldingObject flag and the animation indices 22 and 23 set next belong with it, so
			// the person plays held-object animations instead of its defaults.
			fightscene.AddObject(position, 53, null, this);
			WalkSpeed = 30;
			isHoldingObject = true;
			idleanimation = 22;
			walkanimation = 23;
			runanimation = 23;
			jumpanimation = 22;
		}
		/// <summary>
		/// Identical to InitiateMasterChef1 except for its maxhealth of 55.
		/// </summary>
		public void InitiateMasterChef2()
		{
			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.White, (int)RandomBody.X, (int)RandomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

			loottype = 5;

			CounterAttack = 10;

			spinkicks = true;
			JumpKickDefense = 50;
			attack_jumpkick = 40;
			maxhealth = 55;
			altbodyblack = true;

			StrikeDefense = 20;
			StompDefense = 90;
			ProjectileDefense = 20;
			Strength = 11;
			ChanceOfCombo = 70;
			spinkicks = true;
			kodamagelimit = 10;

			attack_spindash = 100;
			attack_flashkick = 100;
			
			fightscene.AddObject(position, 53, null, this);
			WalkSpeed = 30;
			isHoldingObject = true;
			idleanimation = 22;
			walkanimation = 23;
			runanimation = 23;
			jumpanimation = 22;
		}
		/// <summary>
		/// Keeps the chef combat stats but adds no held object and leaves the idle, walk, run and
		/// jump animations untouched.
		/// </summary>
		public void InitiateMasterChef3()
		{
			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.White, (int)RandomBody.X, (int)RandomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

			loottype = 5;

			CounterAttack = 10;

			spinkicks = true;
			JumpKickDefense = 50;
			attack_jumpkick = 40;
			maxhealth = 75;
			altbodyblack = true;

			StrikeDefense = 20;
			StompDefense = 90;
			ProjectileDefense = 20;
			Strength = 11;
			ChanceOfCombo = 70;
			spinkicks = true;
			kodamagelimit = 10;

			attack_spindash = 100;
			attack_flashkick = 100;
			
			WalkSpeed = 40;
		}

		/// <summary>
		/// Builds a soldier whose body and leg tints are rolled separately between sandy brown and
		/// olive.
		/// </summary>
		public void InitiateMilitary()
		{
			// The body tint turns Olive when its roll exceeds 35, and the leg tint does so when a
			// separate roll exceeds 50. For example, rolls of 40 and 20 give an olive body over
			// sandy brown legs.
			Color mask1 = Color.SandyBrown;
			//Chance of brown pants
			if (fightscene.GetRandom() > 35) mask1 = Color.Olive;

			Color mask2 = Color.SandyBrown;
			//Chance of brown legs
			if (fightscene.GetRandom() > 50) mask2 = Color.Olive;

			int random = fightscene.GetRandom();
			while (random > 11) random -= 11;
			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			// mask1 is passed as the body tint and mask2 as the leg tint.
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.White, (int)RandomBody.X, (int)RandomBody.Y, mask1, 0, Global.AnimationManager.GetRandomLegs(Type), mask2, shadow, this);

			loottype = 3;
			WalkSpeed = 40;
			JumpKickDefense = 20;
			maxhealth = 50;
			kodamagelimit = 5;
			maxknockdowns = 5;
			maxsenseTime = 0.75f;
			StrikeDefense = 5;
			CounterAttack = 5;
			attack_jumpkick = 10;

			likesguns = 100;

			downdialog1 = "PAIN.";
			downdialog2 = "EVAC.";

		}
		/// <summary>
		/// Same soldier as InitiateMilitary but with 90 health and kodamagelimit 35. It holds
		/// object 42, using held-object animations 57 and 58 and a maxsenseTime2 of 2.
		/// </summary>
		public void InitiateMilitaryWithAssaultRifle()
		{
			Color mask1 = Color.SandyBrown;
			//Chance of brown pants
			if (fightscene.GetRandom() > 35) mask1 = Color.Olive;

			Color mask2 = Color.SandyBrown;
			//Chance of brown legs
			if (fightscene.GetRandom() > 50) mask2 = Color.Olive;

			int random = fightscene.GetRandom();
			while (random > 11) random -= 11;
			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.White, (int)RandomBody.X, (int)RandomBody.Y, mask1, 0, Global.AnimationManager.GetRandomLegs(Type), mask2, shadow, this);
			loottype = 3;
			WalkSpeed = 40;
			JumpKickDefense = 20;
			maxhealth = 90;
			kodamagelimit = 35;
			maxknockdowns = 5;
			maxsenseTime = 0.75f;
			StrikeDefense = 5;
			CounterAttack = 5;
			attack_jumpkick = 10;

			likesguns = 100;

			fightscene.AddObject(position, 42, null, this);
			isHoldingObject = true;
			idleanimation = 57;
			walkanimation = 58;
			runanimation = 58;
			jumpanimation = 57;

			maxsenseTime2 = 2f;

			downdialog1 = "OUCH.";
			downdialog2 = "EVAC.";
		}

		/// <summary>
		/// Builds "Flamer" with olive and dark gray tints, holding object 88 with animations 57 and
		/// 58.
		/// </summary>
		public void InitiateFlameThrower()
		{
			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Olive, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.DarkGray, (int)RandomBody.X, (int)RandomBody.Y, Color.Olive, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Olive, shadow, this);
			loottype = 3;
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

			// Ties maxsenseTime2 to the MaxStateTime member rather than to a fixed number like the
			// other armed variants.
			maxsenseTime2 = MaxStateTime;

			ChargeRange = 8;

			name = "Flamer";
		}

		/// <summary>
		/// Builds "Kony" with a custom brown flesh tint, 500 health and high strike and projectile
		/// defenses. It holds object 44 with animations 57 and 58, and adds talk animation 61.
		/// </summary>
		public void InitiateKony()
		{
			Color mask1 = new Color(78, 32, 16);
			name = "Kony";

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, mask1, (int)RandomBody.X, (int)RandomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

			loottype = 3;
			WalkSpeed = 40;
			JumpKickDefense = 40;
			maxhealth = 500;
			kodamagelimit = 99999;
			maxknockdowns = 5;
			maxsenseTime = 0.45f;
			StrikeDefense = 95;
			CounterAttack = 40;
			ProjectileDefense = 55;

			attack_jumpkick = 10;

			likesguns = 100;

			fightscene.AddObject(position, 44, null, this);
			isHoldingObject = true;
			idleanimation = 57;
			walkanimation = 58;
			runanimation = 58;
			jumpanimation = 57;

			maxsenseTime2 = 2f;

			talkanimation = 61;

			givesexperience = 90;

			ChargeRange = 12;
			KnockBackOpponent = 71;

			maxescapeholdTime = 0.2f;

			Strength = 20;

			givesexperience = 100;
			dropfruitbeforedeathchance = 3;

			strengthrequiredtograb = 99;
			weight = 99;

			overridebossmultiplier = true;
		}

		/// <summary>
		/// Builds "Giggles", the lightest of the Goggles family. It has 120 health, weight 25 and
		/// grab strength 25, with one brown tint on head, flesh and body and a near-black leg tint.
		/// </summary>
		public void InitiateGoggles()
		{
			Color mask3 = new Color(186, 128, 91);
			Color mask2 = Color.White;

			Color mask4 = new Color(19, 17, 14);
			Color mask1 = new Color(163, 113, 44);

			// bodysize must be assigned before the PersonAnimation call, which reads it as its
			// first argument. The second argument is set to 1 to match.
			bodysize = 1;

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), mask1, (int)RandomFlesh.X, (int)RandomFlesh.Y, mask1, (int)RandomBody.X, (int)RandomBody.Y, mask1, 0, Global.AnimationManager.GetRandomLegs(Type), mask4, shadow, this);

			overridebossmultiplier = true;
			dropfruitbeforedeathchance = 3;

			Strength = 12;
			CounterAttack = 25;
			StrikeDefense = 30;
			kodamagelimit = 29;
			JumpKickDefense = 30;
			maxhealth = 120;
			name = "Giggles";

			attack_jumpkick = 10;
			StompDefense = 20;
			ProjectileDefense = 0;
			grab_probabilty = 75;
			ProjectileKnockBack = 0;
			ChanceOfCombo = 5;
			weight = 25;

			strengthrequiredtograb = 25;

			givesexperience = 50;

			// picksupobjects is -10 in every Goggles variant in this file except
			// InitiateGogglesInvincible.
			picksupobjects = -10;

			maxsenseTime = 0.5f;
		}
		/// <summary>
		/// Builds "Gaggles": 200 health, Strength 40, high stomp and projectile defenses, and a
		/// grab strength requirement of 150.
		/// </summary>
		public void InitiateGoggles2()
		{
			Color mask4 = new Color(19, 17, 14);

			Color mask1 = new Color(119, 57, 16);

			Color mask3 = new Color(163, 113, 44);

			bodysize = 1;

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, mask3, (int)RandomBody.X, (int)RandomBody.Y, mask1, 0, Global.AnimationManager.GetRandomLegs(Type), mask4, shadow, this);

			Strength = 40;
			CounterAttack = 24;

			StrikeDefense = 52;
			kodamagelimit = 99;
			JumpKickDefense = 30;
			maxhealth = 200;
			name = "Gaggles";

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
		}
		/// <summary>
		/// Builds "Goggles" with 250 health, JumpKickDefense 90 and FallDefense 150. Unlike
		/// "Gaggles", it sets loottype 3 and does not set overridebossmultiplier.
		/// </summary>
		public void InitiateGoggles3()
		{
			Color mask1 = new Color(163, 113, 44);

			Color mask2 = new Color(119, 57, 16);

			Color mask2a = Color.White;
			Color mask4 = new Color(19, 17, 14);

			bodysize = 1;

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), mask2a, (int)RandomFlesh.X, (int)RandomFlesh.Y, mask1, (int)RandomBody.X, (int)RandomBody.Y, mask2, 0, Global.AnimationManager.GetRandomLegs(Type), mask4, shadow, this);

			loottype = 3;

			Strength = 40;
			CounterAttack = 54;

			StrikeDefense = 22;
			kodamagelimit = 99;
			JumpKickDefense = 90;
			maxhealth = 250;
			name = "Goggles";

			attack_jumpkick = 70;
			StompDefense = 90;
			ProjectileDefense = 70;
			ProjectileKnockBack = 45;
			KnockBackOpponent = 71;
			ChanceOfCombo = 70;

			weight = 28;

			givesexperience = 80;
			Escapability = 20;

			strengthrequiredtograb = 150;

			FallDefense = 150;

			picksupobjects = -10;
		}

		/// <summary>
		/// Uses the same colors as InitiateGoggles2 and stats like InitiateGoggles3, but weaker. It
		/// has Strength 30, 199 health, 60 experience and grab strength 50, and is also named
		/// "Goggles".
		/// </summary>
		public void InitiateCenturion()
		{
			Color mask4 = new Color(19, 17, 14);

			Color mask1 = new Color(119, 57, 16);

			Color mask3 = new Color(163, 113, 44);

			bodysize = 1;

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, mask3, (int)RandomBody.X, (int)RandomBody.Y, mask1, 0, Global.AnimationManager.GetRandomLegs(Type), mask4, shadow, this);

			loottype = 3;

			Strength = 30;
			CounterAttack = 54;

			StrikeDefense = 22;
			kodamagelimit = 99;
			JumpKickDefense = 90;
			maxhealth = 199;
			name = "Goggles";

			attack_jumpkick = 70;
			StompDefense = 90;
			ProjectileDefense = 70;
			ProjectileKnockBack = 45;
			KnockBackOpponent = 71;
			ChanceOfCombo = 70;

			weight = 28;

			givesexperience = 60;
			Escapability = 20;

			strengthrequiredtograb = 50;

			FallDefense = 150;

			picksupobjects = -10;
		}

		/// <summary>
		/// Uses the same colors as InitiateGoggles3 with maxhealth 999999, Strength 120,
		/// StrikeDefense 80 and ProjectileDefense 99.
		/// </summary>
		public void InitiateGogglesInvincible()
		{
			Color mask1 = new Color(163, 113, 44);

			Color mask2 = new Color(119, 57, 16);

			Color mask2a = Color.White;
			Color mask4 = new Color(19, 17, 14);

			bodysize = 1;

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), mask2a, (int)RandomFlesh.X, (int)RandomFlesh.Y, mask1, (int)RandomBody.X, (int)RandomBody.Y, mask2, 0, Global.AnimationManager.GetRandomLegs(Type), mask4, shadow, this);

			loottype = 3;

			Strength = 120;
			CounterAttack = 54;

			StrikeDefense = 80;
			kodamagelimit = 99;
			JumpKickDefense = 90;
			maxhealth = 999999;
			name = "Goggles";
			attack_jumpkick = 70;
			StompDefense = 90;
			ProjectileDefense = 99;
			ProjectileKnockBack = 55;
			KnockBackOpponent = 71;
			ChanceOfCombo = 70;

			weight = 28;

			givesexperience = 60;

			strengthrequiredtograb = 150;

			dropfruitbeforedeathchance = 2;
			overridebossmultiplier = true;
		}

		/// <summary>
		/// Builds "Greggy" as a non-enemy with NeverShowLifeBar set. It assigns health 999 directly
		/// and does not set maxhealth.
		/// </summary>
		public void InitiateGregMiller()
		{
			name = "Greggy";

			Color mask1 = new Color(209, 166, 134);

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, mask1, (int)RandomBody.X, (int)RandomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
			loottype = 4;

			CounterAttack = 39;

			likesguns = 10;

			health = 999;

			attack_jumpkick = 70;

			isEnemy = false;
			NeverShowLifeBar = true;
		}

		/// <summary>
		/// Builds a "Crazy Naked Dude" from one of five rolled behavior profiles. It also rolls a
		/// skin color from fleshColors and a loot type.
		/// </summary>
		public void InitiateNudist()
		{
			// Folds the roll into 1..5, so 13 becomes 8 and then 3, choosing profile 3. A roll of
			// 0 or below matches no case, so no profile settings are applied.
			int randomtype = fightscene.GetRandom();
			while (randomtype > 5) randomtype -= 5;

			int rand2;

			switch (randomtype)
			{
				case 1: //Normal
					JumpKickDefense = 10;
					break;
				case 2: //Mixmaster
					WalkSpeed = 40;
					StrikeDefense = 60;
					snipetendancy = 100;
					break;
				case 3: //Mixmaster2
					// A held object is added only outside survival levels and only when a further
					// roll is below 30. Under 10 gives object 9, 10 to 19 gives object 10, and 20
					// to 29 gives object 11, so 15 spawns object 10.
					if (!fightscene.IsSurvivalLevel())
					{
						rand2 = fightscene.GetRandom();

						if (rand2 < 30)
						{
							if (rand2 < 10) fightscene.AddObject(position, 9, null, this);
							else if (rand2 < 20) fightscene.AddObject(position, 10, null, this);
							else fightscene.AddObject(position, 11, null, this);

							// The switch to animations 22 and 23 happens only when an object was
							// added; otherwise the defaults stay.
							isHoldingObject = true;

							idleanimation = 22;
							walkanimation = 23;
							runanimation = 23;
							jumpanimation = 22;
						}
					}

					WalkSpeed = 30;
					maxsenseTime = 0.75f;
					kodamagelimit = 11;
					maxhealth = 33;
					break;
				case 4: //Defensive
					JumpKickDefense = 60;
					break;
				case 5: //Fast
					WalkSpeed = 50;
					kodamagelimit = 12;
					maxhealth = 38;
					break;
			}


			altbodyblack = true;
			// Subtracts 10 while the value exceeds 9, giving 0..9 for a non-negative roll. For
			// example, 37 becomes 27, 17 and then 7, which then indexes fleshColors.
			int colorrand = fightscene.GetRandom();
			while (colorrand > 9)
				colorrand -= 10;

			Color RGB = fleshColors[colorrand];
			

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			// The same RGB tints all four parts, so the whole figure shares one skin color.
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), RGB, (int)RandomFlesh.X, (int)RandomFlesh.Y, RGB, (int)RandomBody.X, (int)RandomBody.Y, RGB, 0, Global.AnimationManager.GetRandomLegs(Type), RGB, shadow, this);
			// DrawFlesh is set on the animation just constructed, so this line must come after the
			// constructor. Set earlier, it would be lost when fightAnimation is replaced.
			fightAnimation.DrawFlesh = false;

			// loottype is rolled and folded into 1..5 the same way as the profile.
			loottype = fightscene.GetRandom();
			while (loottype > 5) loottype -= 5;

			attack_jumpkick = 10;

			name = "Crazy Naked Dude";
			spinkicks = true;
		}
		/// <summary>
		/// Builds a "Giant Naked Thug" at bodysize 1, with one of three tint pairs and low Strength
		/// and CounterAttack.
		/// </summary>
		public void InitiateGiantNudist()
		{
			name = "Giant Naked Thug";

			int rand = fightscene.GetRandom();

			

			Color skin;
			Color flesh;

			// A roll under 33 picks white, 33 to 65 picks tan flesh, and 66 or above picks saddle
			// brown. For example, a roll of 50 gives tan. The flesh color tints all four animation
			// parts.
			if (rand < 33)
			{
				skin = Color.White;
				flesh = Color.White;
			}
			else if (rand < 66)
			{
				skin = Color.Gray;
				flesh = Color.Tan;
			}
			else
			{
				skin = Color.White;
				flesh = Color.SaddleBrown;
			}

			altbodyblack = true;
			bodysize = 1;

			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), flesh, (int)RandomFlesh.X, (int)RandomFlesh.Y, flesh, (int)RandomBody.X, (int)RandomBody.Y, flesh, 0, Global.AnimationManager.GetRandomLegs(Type), flesh, shadow, this);

			loottype = 3;

			Strength = 8;
			CounterAttack = 4;
			JumpKickDefense = 30;
		}

		/// <summary>
		/// Builds a heavy walker whose name and body piece depend on Global.GERMANVERSION. Both
		/// branches share the stats and walk animation 113.
		/// </summary>
		public void InitiateSuperFatNazi()
		{
			var RandomBody = Global.AnimationManager.GetRandomBody(Type);
			var RandomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			if (Global.GERMANVERSION)
			{
				// This branch passes a fixed body (1, 30) instead of the random body pair fetched
				// above.
				fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.White, 1, 30, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Gray, shadow, this);
				name = "Obese Racist";
			}
			else
			{
				fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)RandomFlesh.X, (int)RandomFlesh.Y, Color.White, (int)RandomBody.X, (int)RandomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Gray, shadow, this);
				name = "Obese Nazi";
			}
			loottype = 4;
			maxhealth = 50;
			kodamagelimit = 10;
			walkanimation = 113;
			// Sets both the current and the default walk animation to 113 so they agree.
			defaultwalkanimation = 113;
		}
		/// <summary>
		/// Builds the boss version from fixed animation pieces instead of random ones. Head 45 or
		/// 10 and body (1, 30) or (0, 20) depend on Global.GERMANVERSION, while flesh (0, 23) and
		/// legs 19 are shared.
		/// </summary>
		public void InitiateNaziBoss()
		{
			bodysize = 1;

			if (Global.GERMANVERSION)
			{
				fightAnimation = new PersonAnimation(bodysize, 1, 45, Color.White, 0, 23, Color.White, 1, 30, Color.White, 0, 19, Color.DarkKhaki, shadow, this);
				name = "Obese Racist";
			}
			else
			{
				fightAnimation = new PersonAnimation(bodysize, 1, 10, Color.White, 0, 23, Color.White, 0, 20, Color.White, 0, 19, Color.DarkKhaki, shadow, this);
				name = "Obese Nazi";
			}
			loottype = 4;
			maxhealth = 200;
			kodamagelimit = 100;
			strengthrequiredtograb = 50;
			weight = 50;
			Strength = 40;
			// BodyColor2 is set on the animation built above, so it must follow the constructor
			// call.
			fightAnimation.BodyColor2 = Color.Black;

			groundshakingstomp_probability = 50;
			grab_probabilty = 70;

			// senseTime starts at 1 against a maximum of 2, and senseTime2 at 2 against a maximum
			// of 4, so both begin halfway to their limits.
			senseTime = 1f;
			maxsenseTime = 2f;
			senseTime2 = 2;
			maxsenseTime2 = 4;
			RunSpeed = 150;
			WalkSpeed = 50;

			defaultwalkanimation = 114;
			walkanimation = 114;

			StrikeDefense = 50;
			CounterAttack = 50;
			ProjectileDefense = 55;
			ProjectileKnockBack = 50;

			givesexperience = 80;
			overridebossmultiplier = true;
			dropfruitbeforedeathchance = 3;


			ChargeRange = 12;
			// This is the only method in this file that sets throwsgrenades.
			throwsgrenades = true;
		}
	}
}
