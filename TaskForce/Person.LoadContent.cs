/*
 * Sets up a character once its type number is known. LoadContent writes a few defaults and loads
 * the shared shadow texture. It then switches on type to a per-type Initiate method, which builds
 * the PersonAnimation and tunes stats, and finally derives the collision rectangle and size-based
 * offsets from that result. Several Initiate methods draw rolls from fightscene.GetRandom and fold
 * each into an array index for flesh, leg and body colours, and some ask fightscene.AddObject to
 * hand the character an object. RenderLuciteBlock draws one sprite frame between two sheet pieces
 * into a small off-screen texture kept in luciteblock, or marks the character as unable to be
 * frozen.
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
		#region Methods
        /// <summary>
        /// Needs type, position and fightscene to be set before it runs: the switch reads type, and
        /// several branches roll fightscene.GetRandom and pass position to fightscene.AddObject.
        /// </summary>
        public void LoadContent()
        {
            // These defaults come before the switch so any Initiate method can overwrite them.
            // bodysize matters most, because the methods that build PersonAnimation pass it in. A
            // method that wants another size, such as InitiateSharkMan, assigns bodysize before
            // constructing.
            name = "Thug";
            loottype = 1;
            bodysize = 0;
            // Loaded ahead of the switch because the Initiate methods pass shadow to the
            // PersonAnimation constructor; loaded later, they would receive whatever the field
            // held before.
            shadow = Level.Content.Load<Texture2D>("Graphics/Overlays/Shadow");
            currentplayertarget = 0;
			// The switch has no default branch. A type that matches no case keeps only the
			// defaults above, and the bounds code after the switch still reads fightAnimation, so
			// it must already be assigned for such a type.
			switch (type)
			{           
			// Types 1 to 5 share InitiateRandomThug's random colours, loot and weight, then adjust
			// a few stats. InitiateRandomThug writes none of the fields set in these cases.
			case 1:
			JumpKickDefense = 10;
            InitiateRandomThug();
			  break;
            case 2:
			WalkSpeed = 40;
            StrikeDefense = 60;
            snipetendancy = 100;
			InitiateRandomThug();
			  break;
			case 3:
			InitiateRandomThug();
                int i;
                // The roll is split into three held objects at cut-offs 60 and 80. A roll below 60
                // attaches object 9, 60 to 79 attaches 10, and 80 or more attaches 11; for
                // example, a roll of 72 gives object 10.
                i = fightscene.GetRandom();
					if (i < 60)
                        fightscene.AddObject(position, 9, null, this);
                    else if (i < 80)
                        fightscene.AddObject(position, 10, null, this);
                    else
                        fightscene.AddObject(position, 11, null, this);
                // The same held-object values are written again in InitiateAnarchist and
                // InitiateRedBandanaTough. They are separate copies, so an edit here does not
                // reach those methods.
                WalkSpeed = 30;
				isHoldingObject = true;
				idleanimation = 22; walkanimation = 23; runanimation = 23; jumpanimation = 22;
                maxsenseTime = 0.75f;
				kodamagelimit = 11;
				maxhealth = 33;
			  break;
            case 4:
			InitiateRandomThug();
            JumpKickDefense = 60;
			  break;
            case 5:
			InitiateRandomThug();
            WalkSpeed = 50;
				kodamagelimit = 12;
				maxhealth = 38;
			  break;
            case 6:
            InitiateBrownCultist();
			  break;
			case 7:
			InitiateHornedCultist();
			  break;
            case 8:
            InitiateBrownCultElder();
              break;
            // Case labels are not in numeric order; ids such as 105 and those from 172 up sit next
            // to related ids. A new id only has to differ from every existing label, which the
            // compiler enforces.
            case 105:
            InitiateCultHighPriest();
              break;
            case 9:
			InitiatePrisoner();
			  break;
			case 10:
			InitiateRiotCop();
			  break;
			case 11:
			InitiateGiant();
			  break;
			case 189:
			InitiateGiantAnarchist();
			  break;
            case 190:
            InitiateBillBoss();
              break;
            case 12:
			InitiateExecutioner();
			  break;
            case 13:
			InitiateSuit();
			  break;
			case 186:
			InitiateSuingLawyer();
			  break;
			case 14:
			InitiateBlueJacket();
			  break;
			case 15:
			InitiateBigExecutioner();
			  break;
			case 16:
			InitiateBigSuit();
			  break;
			case 17:
			InitiateCocktailThrower();
			  break;
			case 18:
			InitiateBlueRadiationSuite();
			  break;
			case 19:
			InitiateYellowRadiationSuit();
			  break;
			case 20:
			InitiateFatWifeBeater();
			  break;
			case 21:
			InitiateWrestler();
			  break;
			case 22:
			InitiateLuchador();
			  break;
			case 23:
			InitiateDrugZombie();
			  break;
			case 24:
			InitiateNinja();
			  break;
			case 27:
				InitiateNinja2();
			  break;
            case 175:
            InitiateNinjaOnGolfCart();
              break;
            case 176:
			InitiateStripperNun();
			  break;
            case 196:
            InitiateStripperWoman();
              break;
            case 187:
            InitiateStripper1();
              break;
			case 195:
            InitiateStripperOnMotorcycle();
              break;
            case 188:
            InitiateLeatherDaddy();
              break;
			case 193:
            InitiateConstructionWorker();
              break;
            case 194:
            InitiateTeenGirl();
              break;
            case 25:
			InitiateSumoBoss();
			  break;
            case 26:
			InitiateSunsetSuit();
			  break;
			case 28:
			InitiatePrisonerBoss();
			  break;
			case 29:
			InitiateBirdBoss();
			  break;
			case 30:
			InitiateFatBoss();
			  break;
			case 31:
			InitiateGorp();
			  break;
			case 32:
			InitiateShooter();
			  break;
			case 33:
			InitiateAssaultRifleShooter();
			  break;
			case 34:
			InitiateMiniGunShooter();
			  break;
            case 232:
			InitiateRobotWithMiniGun();
			  break;
			case 35:
			InitiateGiantZombie();
			  break;
            case 197:
            InitiateCemeteryBoss();
              break;
            case 199:
            InitiateMutantBoss();
              break;
            case 36:
			InitiateGreenCowl();
			  break;
			case 37:
			InitiateRedCowl();
			  break;
			case 38:
			InitiateBlueVestBoss();
			  break;
			case 39:
			InitiateGreenVestBoss();
			  break;
			case 40:
			InitiateChemicalBoss();
			  break;
			case 41:
			InitiateAnarchist();
			  break;
			case 42:
			InitiateAnarchistWithCocktail();
			  break;
			case 43:
			InitiateRedBandanaTough();
			  break;
			case 44:
			InitiateEvilDoctor();
			  break;
            case 116:
            InitiateSharkMan();
              break;
            case 230:
            InitiateCyborgSharkMan();
              break;
            case 229:
            InitiateCyborgRat();
              break;          
            case 184:
            InitiateRatMan();
              break;
            case 185:
            InitiatePigMan();
              break;
            case 45:
			InitiateBeachGoer();
			  break;
			case 239:
			InitiateBeachGoerNoWeapon();
			  break;
			case 46:
			InitiateSuitBoss1();
			  break;
            case 47:
			InitiateRedNinjaGeneric();
			  break;
            case 48:
					InitiateDerbyGirlBlack();
                  break;
			case 49:
					InitiateNurse();
				  break;
			case 50:
					InitiateNurseWithCocktails();
				  break;
			case 51:
					InitiateRiotCopBoss();
				  break;
			case 52:
					InitiateNurseKungFuBoss();
				  break;
			case 227:
				InitiateCyborgNurseKungFu();
				  break;
            case 228:
				InitiateCyborgChemicalBoss();
				  break;                
            case 53:
					InitiateTweety();
				  break;
			case 54:
					InitiateStrongLuchador();
				  break;
			case 55:
					InitiateSuicideBomber();
				  break;
			case 56:
					InitiateBikerBoss();
				  break;
			case 57:
					InitiateBiker();
				  break;
			case 58:
					InitiateWarehouseWorker();
				  break;
			case 59:
					InitiateSuperFat();
				  break;
			case 60:
					InitiateSuperFatBusiness();
				  break;
			case 61:
					InitiateLuchadorSuit();
				  break;
			case 191:
					InitiateFashionableThug();
				  break;
			case 62:
					InitiateLuchadorOnMotorcycle();
				  break;
			case 182:
					InitiateForkLifter2();
				  break;
            case 63:
					InitiateBlurryMaster();
					break;
			case 64:
					InitiateMasterChef1();
					break;
			case 65:
					InitiateMasterChef2();
					break;
			case 66:
					InitiateMasterChef3();
					break;
			case 67:
					InitiateMilitary();
					break;
			case 68:
					InitiateMilitaryWithAssaultRifle();
					break;
			case 69:
					InitiateFlameThrower();
					break;
			case 231:
					InitiateRobotFlameThrower();
					break;
			case 70:
					InitiateKony();
					break;
			case 71:
					InitiateGoggles();
					break;
			case 72:
					InitiateGoggles2();
					break;
			case 73:
					InitiateGoggles3();
					break;
			case 183:
					InitiateCenturion();
					break;
			case 74:
					InitiateGogglesInvincible();
					break;
			case 75:
					InitiateGregMiller();
					break;
			case 76:
					InitiateNudist();
					break;
			case 77:
					InitiateGiantNudist();
					break;
			case 78:
					InitiateSuperFatNazi();
					break;
			case 174:
					InitiateNaziBoss();
					break;
			case 80:
					InitiateSkinhead();
					break;
            case 172:
                InitiateKKKMember();
                break;
			case 81:
					InitiateKidnapperInSuit();
					break;
            case 82:
					InitiateMaskedManInSuit();
					break;
			case 83:
					InitiateGiantMaskedManInSuit();
					break;
			case 84:
					InitiateIndustrialButcher();
					break;                
            case 85:
					InitiateGiantButcher();
					break;
			case 192:
					InitiateButcherBoss();
					break;                
			case 86:
					InitiateSkunkMaster();
					break;
			case 87:
					InitiateTallGiant();
					break;
			case 88:
					InitiateHugeGiant();
					break;
			case 89:
					InitiateHugeConstructionSiteBoss();
					break;
			case 90:
					InitiateHugeGiantGreen();
					break;
			case 91:
					InitiateHugeYachtBoss();
					break;
			case 198:
					InitiateHugeSwami();
					break;
			case 92:
					InitiateHugeBikerBoss();
					break;
			case 173:
					InitiateHugeNakedBoss();
					break;
			case 181:
					InitiateHammer();
					break;
			case 95:
					InitiateHugePrisonBoss();
					break;
			case 93:
					InitiateSkullMaskBiker();
					break;
			case 94:
					InitiateBikerOnMotorcycle();
					break;
			case 106:
					InitiateBikerOnMotorcycle2();
					break;
           	case 107:
					InitiateParanoidParker();
					break;
			case 108:
					InitiateLeaker();
					break;
			case 109:
					InitiateBobjuzz();
					break;
			case 110:
					InitiateJill();
					break;
			case 111:
					InitiateChetDoable();
					break;
			case 112:
					InitiateHipHop();
					break;
			case 96:
					InitiateHugeCultBoss();
					break;
			case 97:
					InitiateBikerWithChain();
					break;
			case 98:
					InitiateBikerWithKnife();
					break;			
			case 99:
					InitiateHugeAliAlsawaf();
					break;	
			case 100:
					InitiateCultWife1();
					break;		
			case 101:
					InitiateCultWife2();
					break;
			case 102:
					InitiateBikerChick();
					break;
            case 103:
					InitiateHans();
					break;
			case 113:
					InitiateDarkAssaultRifleShooter();
					break;					
            case 114:
					InitiateHugeDarkGiant();
					break;
			case 115:
					InitiateMilkmanDouble();
					break;
			case 179:
					InitiateMilkman();
					break;
			case 180:
					InitiateHugeMilkBot();
					break;
			case 117:
					InitiateRedNinjaBoss();
					break;
			case 118:
					InitiateZombie();
					break;
			case 119:
					InitiateVampire();
					break;
			case 120:
					InitiateGreenSkull();
					break;
			case 122:
					InitiateZombieFemale();
					break;
			case 121:
					InitiateZombieSoldier();
					break;
			case 123:
					InitiateHugeWereWolf();
					break;
			case 124:
					InitiateHugeDeadBoss();
					break;
			case 125:
					InitiateTanSkull();
					break;
			case 126:
					InitiateShadow();
					break;
            case 234:
					InitiateSharkWithGun();
					break;
			case 235:
					InitiateRatWithGun();
					break;
			case 236:
					InitiateSuicideRobot();
					break;
			case 237:
					InitiateCyborgGator();
					break;
			case 238:
					InitiateHugeDoubleSpeed();
					break;
			case 233:
					InitiateRobotOnMotorcycle();
					break;
			case 127:
					InitiateRobot1();
					break;
			case 128:
					InitiateRobot2();
					break;
			case 129:
					InitiateRobot3();
					break;
			case 130:
					InitiateBigRobot();
					break;
			case 177:
					InitiateHugeRobotBoss();
					break;
			case 131:
					InitiateJesseCox();
					break;
			case 132:
					InitiateDodger();
					break;
			case 79:
					InitiateLabTech();
					break;
			case 104:
					InitiateEvilPageantContestant();
					break;
			case 133:
					InitiateDojoMaster();
					break;
			case 134:
					InitiateTrainer2();
					break;
			case 135:
					InitiateFriendlyRiotCop();
					break;
			case 136:
					InitiateCivilian();
					break;
			case 137:
					InitiateDoctor();
					break;
			case 138:
					InitiateMutant();
					break;
			case 139:
					InitiateWhiteHelmetRiotCop();
					break;
			case 140:
					InitiateFriendlyCultist();
					break;
			case 141:
					InitiateSignCarryingCultist1();
					break;
			case 142:
					InitiateSignCarryingCultist2();
					break;
			case 143:
					InitiateSignCarryingCultist3();
					break;
			case 144:
					InitiateFriendlyNurseKungFu();
					break;
			case 145:
					InitiateNakedCivilian();
					break;
			case 147:
					InitiateBillGildan();
					break;
			case 148:
					InitiateTareanJones();
					break;
			case 150:
					InitiateWinterKewl();
					break;
			case 149:
					InitiateStenBaples();
					break;
			case 151:
					InitiateCathy();
					break;
			case 152:
					InitiatePhil();
					break;
			case 158:
					InitiateLauraKate();
					break;
			case 153:
					InitiateOrderlyKarate();
					break;
			case 154:
					InitiateBenjaminSpanklin();
					break;
			case 157:
					InitiateGlassPuncher();
					break;
			case 155:
					InitiateCarThrower();
					break;
			case 156:
					InitiateDogThrower();
					break;
			case 159:
					InitiateBean();
					break;
			// Types 81 and 146 both call InitiateKidnapperInSuit, so they produce the same setup,
			// and a change to that method affects both ids.
			case 146:
					InitiateKidnapperInSuit();
					break;
			case 160:
					InitiatePageantContestant();
					break;
			case 161:
					InitiateMissChina();
					break;
			case 162:
					InitiateMissCanada();
					break;
			case 163:
					InitiateMissFrance();
					break;
			case 164:
					InitiateMissRussia();
					break;
			case 165:
					InitiateMissJapan();
					break;
			case 166:
					InitiateMissUK();
					break;
			case 167:
					InitiateMissUSA();
					break;
			case 168:
					InitiateMissBrazil();
					break;
			case 169:
					InitiateMissMexico();
					break;
			case 170:
					InitiateDoorMan();
					break;
			case 171:
					InitiateProtester();
					break;
			case 178:
					InitiateVan();
					break;
			case 205:
					InitiateHizbolliaRaider();
					break;
			case 218:
					InitiateHizbolliaRaiderWithGun();
					break;
			case 219:
					InitiateHizbolliaGiantRaider();
					break;
			case 209:
					InitiateHizbolliaYouth();
					break;
			case 226:
					InitiateHizbolliaZombieSheik();
					break;
			case 225:
					InitiateHizbolliaZombieMotorcycleRider();
					break;
			case 222:
					InitiateHizbolliaGhostWanderer();
					break;
			case 220:
					InitiateHizbolliaZombieYouth();
					break;
			case 221:
					InitiateHizbolliaZombieWithGun();
					break;
			case 224:
					InitiateHizbolliaZombieSuicideBomber();
					break;
			case 223:
					InitiateHizbolliaZombieCocktailThrower();
					break;
			case 212:
					InitiateHizbolliaCocktailThrower();
					break;
			case 213:
					InitiateHizbolliaGreenSheik();
					break;
			case 214:
					InitiateHizbolliaWhiteSheik();
					break;
			case 211:
					InitiateHizbolliaBeret();
					break;
			case 210:
					InitiateHizbolliaWraith();
					break;
			case 215:
					InitiateHizbolliaSkeletonHizbollian();
					break;
			case 207:
					InitiateHizbolliaWanderer();
					break;
			case 217:
					InitiateHizbolliaWandererDead();
					break;
			case 216:
					InitiateHizbolliaBigWanderer();
					break;
			case 208:
					InitiateHizbolliaCamelRider();
					break;
			case 206:
					InitiateHizbolliaSuicideBomber();
					break;
			case 200:
					InitiateHizbolliaDoomHam();
					break;
			case 201:
					InitiateHizbolliaTrannyAli();
					break;
			case 202:
					InitiateHizbolliaHasanNasrallah();
					break;
			case 203:
					InitiateHizbolliaGrandHizbollian();
					break;
			case 204:
					InitiateHizbolliaMullahDoom();
					break;											
			}
            // The hit box is centred horizontally and rests on the bottom of the frame, with both
            // sides scaled from FrameWidth. For example, FrameWidth 100 and FrameHeight 120 give w
            // 40, x 30, h 80 and y 40, so localBounds is (30, 40, 40, 80).
            int x, y, w, h;
            w = (int)(fightAnimation.FrameWidth * 0.4);
            x = (fightAnimation.FrameWidth - w) / 2;
            h = (int)(fightAnimation.FrameWidth * 0.8);
            y = fightAnimation.FrameHeight - h;
            localBounds = new Rectangle(x, y, w, h);
            // Applied after the switch because fightAnimation only exists once an Initiate method
            // has built it. These assignments overwrite any BodyColor2 or LegColor2 set earlier.
            if (altbodyblack)
            {
                fightAnimation.BodyColor2 = Color.Black;
            }
            if (altlegsblack)
            {
                fightAnimation.LegColor2 = Color.Black;
            }
            // bodysize is read after the switch, so a value set inside an Initiate method decides
            // which adjustment applies. lifebaryextraoffset is added to rather than assigned, so
            // it stacks on whatever the Initiate method left. Sizes other than 1 and 3, including
            // the default 0, get no change here.
            if (bodysize == 1)
            {
                strikeheight = 45;
                heldobjectdrawoffset = -10;
                lifebaryextraoffset += 12;
            }
            else if (bodysize == 3)
            {
                lifebaryextraoffset += 44;
            }
        }

        /// <summary>
        /// Produces a 35 by 42 texture in luciteblock showing the character inside the block. Only
        /// characters with bodysize 0 that are not bosses, were not spawned, and whose scene does
        /// not set RenderLuciteOff get one; all others are flagged through cantBeFrozenInLucite.
        /// </summary>
        public void RenderLuciteBlock()
        {
            // Returning early leaves luciteblock untouched and sets the flag instead, so code that
            // reads luciteblock should check cantBeFrozenInLucite first.
            if (bodysize != 0 || isBoss || wasSpawned || fightscene.RenderLuciteOff)
            {
                cantBeFrozenInLucite = true;
                return;
            }
            // Picks the sprite frame to freeze, in steps of 20 on the roll. Below 20 gives frame
            // 18, below 40 gives 20, below 60 gives 51, below 80 gives 52, and anything higher
            // keeps 19; for example, a roll of 45 selects frame 51.
            int rand = 19; int r = fightscene.GetRandom();
            if (r < 20) rand = 18;
            else if (r < 40) rand = 20;
            else if (r < 60) rand = 51;
            else if (r < 80) rand = 52;
            
            // The target size matches the 35 by 42 source rectangles taken from ObjectSheet[2], so
            // each sheet piece covers the whole texture without scaling.
            RenderTarget2D r2d = new RenderTarget2D(Global.ScreenManager.GraphicsDevice, 35, 42, false,SurfaceFormat.Color, DepthFormat.None);

            // The target must be bound before Clear. Clearing to Transparent keeps pixels that no
            // draw covers see-through when luciteblock is drawn later.
            Global.ScreenManager.GraphicsDevice.SetRenderTarget(r2d);
            Global.ScreenManager.GraphicsDevice.Clear(Color.Transparent);
            Matrix matrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            Global.ScreenManager.SpriteBatchRenderer.Begin(SpriteSortMode.FrontToBack,  BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);

            // Back piece of the block, drawn at layer depth 1.
            Global.ScreenManager.SpriteBatchRenderer.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(0, 0, 35, 42), new Rectangle(418, 1867, 35, 42), Color.White, 0f, new Vector2(0, 0), SpriteEffects.None, 1f);
            // The anchor (17, 41) is the horizontal middle and the bottom row of the 35 by 42
            // target, so the chosen frame stands centred inside the block.
            sprite.RenderFrame(Global.ScreenManager.SpriteBatchRenderer, new Vector2(17, 41), flip, Color.White, 0f, 2f, rand);
            // Front piece at layer depth 3. Under FrontToBack sorting the larger depth is drawn
            // later, so this piece lands over the back piece.
            Global.ScreenManager.SpriteBatchRenderer.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(0, 0, 35, 42), new Rectangle(453, 1867, 35, 42), Color.White, 0f, new Vector2(0, 0), SpriteEffects.None, 3f);
           
            // End submits the batched draws into r2d, and it has to come before the render target
            // is changed.
            Global.ScreenManager.SpriteBatchRenderer.End();
            luciteblock = r2d;
            // Resetting the target to null sends later drawing back to the back buffer; r2d stays
            // referenced through luciteblock.
            Global.ScreenManager.GraphicsDevice.SetRenderTarget(null);
        }
        /// <summary>
        /// Writes a broad baseline of animation ids, speeds, timers, defences, attack chances and
        /// flags. The attack_* fields and suicidebombing are set to -100, and the probabilities and
        /// counts to 0.
        /// </summary>
        public void InitiateGeneric()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            // PersonAnimation above receives bodysize as it stood on entry. This assignment only
            // affects code that reads the field afterwards, such as the size adjustments at the
            // end of LoadContent.
            bodysize = 1;
            collisionsize = 1;
            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;
            pointanimation = 40; tauntanimation1 = 41; tauntanimation2 = 42;
            walkanimation = 1; runanimation = 19; jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;
            knockoutAnimation = 8;
            knockouttodeathAnimation = 34;
            deadAnimation = 7;
            chargeAnimation = 87;
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10; downanimation = 9;
            getbackuptocounteranimation = 68;
            RunSpeed = 100;
            WalkSpeed = 35;
            dashattackspeed = 100;
            maxsenseTime = 1;
            maxsenseTime2 = 5;
            maxescapeholdTime = 1;
            maxhealth = 5;
            givesexperience = 30;
            kodamagelimit = 5;
            name = "Generic";
            PreferredAttackRange = 10;
            strengthrequiredtograb = 2;
            standingjumpchance = 20;
            JumpKickDefense = 0; DashDefense = 0; BeeDefense = 0; StrikeDefense = 0; StompDefense = 90; ProjectileDefense = 0;
            ProjectileKnockBack = 0; knockbackopponent = 0;
            ChargeRange = 4; ChargeStrength = 25;
            CounterAttack = 0;
            wigglestoescape = 20;
            Strength = 5;
            ChanceOfCombo = 50;
            throwscocktails = false;
            spinkicks = false;
            attack_jumpkick = -100;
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
        }

        /// <summary>
        /// Gives a thug random flesh, leg and body colours plus random loot. Each roll is reduced
        /// by repeated subtraction into an index: for a non-negative roll, flesh and leg land in 0
        /// to 9 and body in 0 to 19. For example, a roll of 47 gives flesh index 7 and body index
        /// 7.
        /// </summary>
        private void InitiateRandomThug()
        {
            int choice = fightscene.GetRandom();
            while (choice > 9) choice -= 10;
            Color colorf = fleshColors[choice]; 
            
            choice = fightscene.GetRandom();
            while (choice > 9) choice -= 10;
            Color colorl = legColors[choice];
            choice = fightscene.GetRandom();
            while (choice > 19) choice -= 20;
            Color colorb = bodyColors[choice];
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(Type);
            // The same flesh colour tints both the head and flesh parts, while body and legs use
            // their own rolls.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), colorf, (int)fleshsrc.X, (int)fleshsrc.Y, colorf, (int)bodysrc.X, (int)bodysrc.Y, colorb, 0, Global.AnimationManager.GetRandomLegs(Type), colorl, shadow, this);
            // Subtracting 5 while the value exceeds 5 keeps loottype in 0 to 5 for a non-negative
            // roll. For example, 13 becomes 8 and then 3, while 10 stops at 5.
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;
            weight = 1;
        }

        /// <summary>
        /// Only non-boss anarchists can hold an object. A roll below 25 enters that branch, and a
        /// second roll picks object 9, 10 or 11 at cut-offs 33 and 66.
        /// </summary>
        public void InitiateAnarchist()
        {        
            JumpKickDefense = 10;
            WalkSpeed = 30;
            StrikeDefense = 60;
            snipetendancy = 20;
			int ra;
			if (!isBoss)
			{	
				ra = fightscene.GetRandom();
				if (ra < 25)
				{
					int g = fightscene.GetRandom();
					if (g < 33)
                        fightscene.AddObject(position, 9, null, this);
                    else if (g < 66)
                        fightscene.AddObject(position, 10, null, this);
                    else
                        fightscene.AddObject(position, 11, null, this);
					isHoldingObject = true;
					idleanimation = 22; walkanimation = 23; runanimation = 23; jumpanimation = 22;
                    maxsenseTime = 0.75f;
					kodamagelimit = 11;
					maxhealth = 33;
				}
			}
            // ra is reused for the colour rolls. The leg fold subtracts 8 while the value exceeds
            // 8, and the body fold subtracts 10 while it exceeds 10, so indices run 0 to 8 and 0
            // to 10. For example, 20 gives leg index 4 and body index 10, so RedBandanaLegColors
            // needs at least 9 entries and RedBandanaBodyColors at least 11.
            ra = fightscene.GetRandom();
            while (ra > 9) ra -= 10;
            Color colorf = fleshColors[ra];      
            ra = fightscene.GetRandom();
            while (ra > 8) ra -= 8;
            Color colorl = RedBandanaLegColors[ra];
            ra = fightscene.GetRandom();
            while (ra > 10) ra -= 10;
            Color colorb = RedBandanaBodyColors[ra];
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), colorf, (int)fleshsrc.X, (int)fleshsrc.Y, colorf, (int)bodysrc.X, (int)bodysrc.Y, colorb, 0, Global.AnimationManager.GetRandomLegs(Type), colorl, shadow, this);
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;
			attack_jumpkick = 0;
            // Two lines of dialog, stored in downdialog1 and downdialog2.
            downdialog1 = "PAIN."; downdialog2 = "HURTS.";
        }

		/// <summary>
		/// Always equips a cocktail, with no roll and no boss check. Its speed, health and knockout
		/// limit match the held-object values used elsewhere, and it has the highest snipetendancy
		/// of the variants here.
		/// </summary>
		public void InitiateAnarchistWithCocktail()
        {        
            JumpKickDefense = 20;
            WalkSpeed = 40;
            throwscocktails = true;
			int ra = fightscene.GetRandom();
            maxsenseTime = 0.55f;
				kodamagelimit = 11;
				maxhealth = 33;
            // HeldObject is read right after AddObject is called with this as the owner. The line
            // therefore depends on that call having attached the new cocktail; the object is then
            // switched inactive.
            fightscene.AddObject(position, (int)ObjectType.Cocktail, null, this);
				HeldObject.IsActive = false;
            snipetendancy = 100;
            StrikeDefense = 45;
            
            ChargeRange = 12;
            
            int choice = fightscene.GetRandom();
            while (choice > 15) choice -= 15;
            string head = RedBandanaHeadPaths[choice];

            choice = fightscene.GetRandom();
            while (choice > 9) choice -= 10;
            Color colorf = fleshColors[choice];
            choice = fightscene.GetRandom();
            while (choice > 8) choice -= 8;
            Color colorl = RedBandanaLegColors[choice];
            choice = fightscene.GetRandom();
            while (choice > 10) choice -= 10;
            Color colorb = RedBandanaBodyColors[choice];
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), colorf, (int)fleshsrc.X, (int)fleshsrc.Y, colorf, (int)bodysrc.X, (int)bodysrc.Y, colorb, 0, Global.AnimationManager.GetRandomLegs(Type), colorl, shadow, this);
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;
        }

        /// <summary>
        /// Shares InitiateAnarchist's structure: an optional held object for non-bosses, then red
        /// bandana colours and loot. It adds spin kicks, counterattacks and a higher jump-kick
        /// chance.
        /// </summary>
        public void InitiateRedBandanaTough()
        {
            JumpKickDefense = 50;
            WalkSpeed = 40;
            StrikeDefense = 60;
            snipetendancy = 10;
            CounterAttack = 20;
            spinkicks = true;
            maxhealth = 35;
            // Later assignments win, so the method ends with CounterAttack 10 and StrikeDefense 4
            // rather than the 20 and 60 written above.
            CounterAttack = 10;
            StrikeDefense = 4;
			int ra;
			if (!isBoss)
			{	
				ra = fightscene.GetRandom();
				if (ra < 25)
				{
					int g = fightscene.GetRandom();
					if (g < 33)
                        fightscene.AddObject(position, 9, null, this);
                    else if (g < 66)
                        fightscene.AddObject(position, 10, null, this);
                    else
                        fightscene.AddObject(position, 11, null, this);
					// Taking the held-object branch lowers maxhealth from the 35 set above to 33,
					// along with the other held-object overrides.
					isHoldingObject = true;
					idleanimation = 22; walkanimation = 23; runanimation = 23; jumpanimation = 22;
                    maxsenseTime = 0.75f;
					kodamagelimit = 11;
					maxhealth = 33;
				}
			}
            ra = fightscene.GetRandom();
            while (ra > 9) ra -= 10;
            Color colorf = fleshColors[ra];      
            ra = fightscene.GetRandom();
            while (ra > 8) ra -= 8;
            Color colorl = RedBandanaLegColors[ra];
            ra = fightscene.GetRandom();
            while (ra > 10) ra -= 10;
            Color colorb = RedBandanaBodyColors[ra];
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), colorf, (int)fleshsrc.X, (int)fleshsrc.Y, colorf, (int)bodysrc.X, (int)bodysrc.Y, colorb, 0, Global.AnimationManager.GetRandomLegs(Type), colorl, shadow, this);
            loottype = fightscene.GetRandom();
            while (loottype > 5) loottype -= 5;
            attack_jumpkick = 50;
        }

        /// <summary>
        /// Uses fixed colours instead of rolls, with Teal on body and legs and White on head and
        /// flesh. It therefore consumes no fightscene.GetRandom values for colour.
        /// </summary>
        public void InitiateEvilDoctor()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.White, (int)bodysrc.X, (int)bodysrc.Y, Color.Teal, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Teal, shadow, this);
			talkanimation = 64;
            attack_jumpkick = 10;
        }

        public void InitiateSharkMan()
        {
            // bodysize is set before PersonAnimation is built so the animation uses it. Because
            // the field stays 1, LoadContent then applies its bodysize 1 strike height,
            // held-object offset and life bar offset.
            bodysize = 1;
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(Type);
            Color sharkblack = new Color(33, 33, 33);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.DarkGray, (int)bodysrc.X, (int)bodysrc.Y, Color.SeaGreen, 0, Global.AnimationManager.GetRandomLegs(Type), Color.SeaGreen, shadow, this);
            talkanimation = 64;
            attack_jumpkick = 10;
            maxhealth = 40;
            attack_flashkick = 50;
            spinkicks = true;
            CounterAttack = 20;
        }

        /// <summary>
        /// Fixed-colour setup with a gray flesh tint, high jump-kick, counterattack and snipe
        /// values, and its own walk animation.
        /// </summary>
        public void InitiateRatMan()
        {
            Vector2 bodysrc = Global.AnimationManager.GetRandomBody(Type);
            Vector2 fleshsrc = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)fleshsrc.X, (int)fleshsrc.Y, Color.Gray, (int)bodysrc.X, (int)bodysrc.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            talkanimation = 64;
            attack_jumpkick = 60;
            maxhealth = 40;
            attack_flashkick = 50;
            spinkicks = true;
            CounterAttack = 80;
            snipetendancy = 80;
            // Set after construction because HeadDrawOffset belongs to the fightAnimation built
            // above; it moves the head up 2 pixels.
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
            walkanimation = 109;
        }
		#endregion
		}
}
