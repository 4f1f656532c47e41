/*
 * Sets up a Player's per-character stats, animation indices and bounds, and runs the round-robin
 * object pools for stomp, bomb and dash-trail effects. It also handles loot pickup, healing, the
 * special meter, rage mode and combo rewards. Saved levels, attributes and perks are read from
 * Global.playerglobals by logicalgamerindex and the character type. Each Add*PoolObjects builder
 * creates deactivated pooled objects, registers them with the fight scene and resets its cursor;
 * the matching reuse* method then hands them out in turn. DefineCharacteristics sets
 * experience_nextlevel, which Percent_To_NextLevel later reads. While ragemodeon is set, the
 * healing methods leave the rage flash alone.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;


namespace TaskForce
{
	partial class Player
    {
        /// <summary>
        /// Hands out the next stomp object in round-robin order and moves it to the given position.
        /// The cursor advances even when that slot is still active, so a busy slot is skipped
        /// rather than waited on.
        /// </summary>
        public void reuseStompFromPool(Vector2 position)
        {
            // The pool's size is read on every call, so objects added to stompobjects later join
            // the rotation.
            int cnt = stompobjects.Count;

            // On an empty pool, or a cursor past the end, the cursor is reset to 0 and nothing is
            // activated on this call.
            if (cnt <= 0 || cnt <= currentstompinpool)
            {
                currentstompinpool = 0;
            }
            else
            {
                // A slot that is still active is left where it is, so its effect is not restarted
                // partway through.
                if (!stompobjects[currentstompinpool].IsActive)
                    stompobjects[currentstompinpool].ActivateWithPosition(position);
                currentstompinpool++;
                // Wraps the cursor. With cnt = 3 and the cursor at 2, slot 2 is used, the cursor
                // becomes 3 and is set back to 0.
                if (currentstompinpool == cnt) currentstompinpool = 0;
            }
        }
        /// <summary>
        /// Builds the three-object bomb pool that reuseObjectBombFromPool draws from. Other
        /// character types, and auto-scroll scenes, get no bombs, so the list stays as it was and
        /// reuse calls only reset the cursor.
        /// </summary>
        public void AddBombPoolObjects(FightScene fightscene, Level level)
        {
            if (this.type != TaskForceMember.decapitan) return;
            if (fightscene.IsAutoScroll) return;

            Object obj;
            for (int i = 0; i < 3; i++)
            {
                // The object id is passed straight to the Object constructor, and the same id is
                // used for all three bombs.
                int id = 0xC0; 

                // Unlike the dash trails, the bomb objects are given this player as their owner
                // argument.
                obj = new TaskForce.Object(level, fightscene, new Vector2(0, 0), id, this, null, 0, 0, false);
                // Each object is marked pooled and deactivated before it is added, so it stays
                // idle until reuse activates it.
                obj.IsPooled = true;
                obj.Deactivate();
                bombobjects.Add(obj);
                // The object goes into both the player's pool list and the scene's object list, so
                // the scene holds it for its whole life and reuse only toggles it on and off.
                fightscene.Objects.Add(obj);
            }

            // The cursor starts at the first object, because the reuse method counts from here.
            currentbombinpool = 0;
        }
        /// <summary>
        /// Same round-robin scheme as reuseStompFromPool, applied to bombobjects and
        /// currentbombinpool. An active slot is skipped and the cursor wraps to 0 when it reaches
        /// the count.
        /// </summary>
        public void reuseObjectBombFromPool(Vector2 position)
        {
            int cnt = bombobjects.Count;

            // An empty bomb list makes every call just reset currentbombinpool to 0.
            if (cnt <= 0 || cnt <= currentbombinpool)
            {
                currentbombinpool = 0;
            }
            else
            {
                if (!bombobjects[currentbombinpool].IsActive)
                    bombobjects[currentbombinpool].ActivateWithPosition(position);
                currentbombinpool++;
                if (currentbombinpool == cnt) currentbombinpool = 0;
            }
        }
        /// <summary>
        /// Fills the unflipped dash-trail pool. The count and id depend on whether the scene
        /// auto-scrolls.
        /// </summary>
        public void AddDashTrailPoolObjects(FightScene fightscene, Level level)
        {
            Object obj;
            // '10' amount of critical mass of objects                                                                                       

            int n = 10;
            // player_type stays 0 outside auto-scroll, and the id picked below selects the trail.
            // In auto-scroll the id stays at its default and the character is passed through this
            // argument instead.
            int player_type = 0;
            // In auto-scroll scenes the pool is doubled to 20 objects.
            if (fightscene.IsAutoScroll)
            {
                player_type = (int)this.type;
                n = 20;
            }
            for (int i = 0; i < n; i++)
            {
                // The default id, kept for auto-scroll and for any character type not matched by
                // the chain below.
                int id = 0x11b;

                // The chain maps character types to trail ids. Several types share one id, and the
                // first match wins.
                if (!fightscene.IsAutoScroll)
                {
                    if (this.type == TaskForceMember.drkarate) id = 0x116;
                    else if ((this.type == TaskForceMember.milkman) || (this.type == TaskForceMember.steve) || (this.type == TaskForceMember.kodoshin) || (this.type == TaskForceMember.lastboss) || (this.type == TaskForceMember.greenmohamed)) id = 0x117;
                    else if (this.type == TaskForceMember.beekeeper) id = 280;
                    else if (this.type == TaskForceMember.wolfman) id = 214;
                    else if (this.type == TaskForceMember.kid) id = 133;
                    else if ((this.type == TaskForceMember.ogrady) || (this.type == TaskForceMember.bathsalt)) id = 0x8f;
                    else if ((this.type == TaskForceMember.preston) || (this.type == TaskForceMember.ash) || (this.type == TaskForceMember.alhazardous) || (this.type == TaskForceMember.evilclown)) id = 0x119;
                    else if (this.type == TaskForceMember.hella) id = 0x7f;
                    else if (this.type == TaskForceMember.zotmeister) id = 0x81;
                    else if (this.type == TaskForceMember.steroid) id = 0x83;
                    else if ((this.type == TaskForceMember.decapitan) || (this.type == TaskForceMember.redmohamed) || (this.type == TaskForceMember.pumpkinhead)) id = 0x7c;
                }
                // Trail objects get no owner, unlike the bomb objects.
                obj = new TaskForce.Object(level, fightscene, new Vector2(0, 0), id, null, null, player_type, 0, false);
                obj.IsPooled = true;
                obj.Deactivate();
                dashtrailobjects.Add(obj);
                fightscene.Objects.Add(obj);
            }

            // Resets the cursor used by reuseObjectDashTrailFromPool.
            currentdashtrailinpool = 0;
        }
        /// <summary>
        /// Round-robin hand-out over dashtrailobjects with its own cursor, so the flipped and
        /// unflipped trails rotate on their own.
        /// </summary>
        public void reuseObjectDashTrailFromPool(Vector2 position)
        {

            int cnt = dashtrailobjects.Count;

            // If AddDashTrailPoolObjects has not run, the count is 0 and each call only resets the
            // cursor.
            if (cnt <= 0 || cnt <= currentdashtrailinpool)
            {
                currentdashtrailinpool = 0;
            }
            else
            {
                // An active trail segment is skipped, but its slot is still consumed by the cursor
                // step below.
                if (!dashtrailobjects[currentdashtrailinpool].IsActive)
                    dashtrailobjects[currentdashtrailinpool].ActivateWithPosition(position);
                currentdashtrailinpool++;
                if (currentdashtrailinpool == cnt) currentdashtrailinpool = 0;
            }
        }
        /// <summary>
        /// Builds the mirrored dash-trail pool. Counts, ids and player_type follow
        /// AddDashTrailPoolObjects exactly, so a change to that id chain has to be made in both
        /// places.
        /// </summary>
        public void AddDashTrailFlipPoolObjects(FightScene fightscene, Level level)
        {
            Object obj;
            // '10' amount of critical mass of objects                                                                                       

            int n = 10;
            int player_type = 0;
            // Auto-scroll doubles the pool to 20 here too, keeping both trail pools the same size.
            if (fightscene.IsAutoScroll)
            {
                player_type = (int)this.type;
                n = 20;
            }
            for (int i = 0; i < n; i++)
            {
                int id = 0x11b;

                // The same type-to-id chain as the unflipped pool, so both directions of a dash
                // use matching trail art.
                if (!fightscene.IsAutoScroll)
                {
                    if (this.type == TaskForceMember.drkarate) id = 0x116;
                    else if ((this.type == TaskForceMember.milkman) || (this.type == TaskForceMember.steve) || (this.type == TaskForceMember.kodoshin) || (this.type == TaskForceMember.lastboss) || (this.type == TaskForceMember.greenmohamed)) id = 0x117;
                    else if (this.type == TaskForceMember.beekeeper) id = 280;
                    else if (this.type == TaskForceMember.wolfman) id = 214;
                    else if (this.type == TaskForceMember.kid) id = 133;
                    else if ((this.type == TaskForceMember.ogrady) || (this.type == TaskForceMember.bathsalt)) id = 0x8f;
                    else if ((this.type == TaskForceMember.preston) || (this.type == TaskForceMember.ash) || (this.type == TaskForceMember.alhazardous) || (this.type == TaskForceMember.evilclown)) id = 0x119;
                    else if (this.type == TaskForceMember.hella) id = 0x7f;
                    else if (this.type == TaskForceMember.zotmeister) id = 0x81;
                    else if (this.type == TaskForceMember.steroid) id = 0x83;
                    else if ((this.type == TaskForceMember.decapitan) || (this.type == TaskForceMember.redmohamed) || (this.type == TaskForceMember.pumpkinhead)) id = 0x7c;
                }
                obj = new TaskForce.Object(level, fightscene, new Vector2(0, 0), id, null, null, player_type, 0, false);
                // The only difference from the unflipped pool is this horizontal mirroring. It is
                // set before Deactivate and kept when the object is reused.
                obj.flip = SpriteEffects.FlipHorizontally;
                obj.IsPooled = true;
                obj.Deactivate();
                dashtrailflipobjects.Add(obj);
                fightscene.Objects.Add(obj);
            }

            currentdashtrailflipinpool = 0;
        }
        /// <summary>
        /// Round-robin hand-out over dashtrailflipobjects, using currentdashtrailflipinpool.
        /// </summary>
        public void reuseObjectDashTrailFlipFromPool(Vector2 position)
        {

            int cnt = dashtrailflipobjects.Count;

            // An empty flipped pool resets its cursor and activates nothing.
            if (cnt <= 0 || cnt <= currentdashtrailflipinpool)
            {
                currentdashtrailflipinpool = 0;
            }
            else
            {
                // A still-active mirrored segment is left alone, and the cursor moves past it
                // anyway.
                if (!dashtrailflipobjects[currentdashtrailflipinpool].IsActive)
                    dashtrailflipobjects[currentdashtrailflipinpool].ActivateWithPosition(position);
                currentdashtrailflipinpool++;
                if (currentdashtrailflipinpool == cnt) currentdashtrailflipinpool = 0;
            }
        }
        /// <summary>
        /// Rebuilds the fight animation from the sprite sheet indexed by the current type and
        /// recolours the power aura. It should follow any change to type so the sprite and aura
        /// match the new character.
        /// </summary>
        public virtual void ResetCharacterAnimation()
        {
            // 0.1f is the frame time handed to FightAnimation. The shared shadow texture is passed
            // in for drawing under the character.
            this.fightAnimation = new FightAnimation(this, Global.ScreenManager.CharacterSpriteSheets[(int)this.type], 0.1f /* 1f / FPS */, Global.ScreenManager.Shadow);
            poweraura.SetPowerAuraColor(type);
        }
        /// <summary>
        /// Fills in a character's animation indices, stats and perk effects. Shared defaults come
        /// first; the switch then overrides them per playertype. Level, max health and max special
        /// are looked up by the current type field, while the five attributes are looked up by the
        /// playertype argument. Most cases then assign type = playertype.
        /// </summary>
        public virtual void DefineCharacteristics(TaskForceMember playertype)
        {
            // The animation fields below are indices passed to the fight animation, and the switch
            // cases overwrite some of them per character.
            this.holdingobjectanimation = 0x0c;
            this.idleanimation = 0;
            this.storedidleanimation = 0;
            this.walkanimation = 1;
            this.runanimation = 0x13;
            this.jumpanimation = 14;
            this.liftbluntanimation = 35;
            this.setdownbluntanimation = 0x25;
            this.swingbluntanimation = 0x18;
            this.swingandthrowbluntanimation = 0xc3;


            this.liftknifeanimation = 85;
            this.setdownknifeanimation = 0x56;
            this.holdknifeanimation = 0x57;
            this.throwknifeanimation = 0x58;
            this.throwfromoverheadanimation = 0x15;

            this.hurtknifeanimation = 0x66;

            this.talkanimation = 0x4F;
            this.talkknifeanimation = 0x4F;

            // The flash colour fields set here are defaults that some character cases change
            // below.
            this.skillflashcolors = 4;
            defaultidleanimation = 0;

            flashkickcolor = 0x78;
            flashpunchcolor = 0x7c;

            // The level is read with the current type field, not the playertype argument.
            int lvl = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)PlayerAttributeType.Level];
            // Stores the experience total for the next level. Percent_To_NextLevel reads this
            // field, so it is only accurate after this method has run for the current type.
            experience_nextlevel = experienceNeededForLevel(lvl + 1);

            usedonlylife = false;
            isAlive = true;

            // Max health and max special come from the saved per-character tables. Health and
            // special then start full.
            maxhealth = Global.playerglobals[(int)logicalgamerindex].CharacterMaxHealth[(int)this.type];
            maxskill = Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)this.type];

            health = maxhealth;
            skill = maxskill;

            // The base knockdown damage limit of 12 is raised below by the defense attribute. A
            // defense of 3, for example, gives 15.
            kodamagelimit = 12;

            downTime = 0f;
            knockbackTime = 0f;

            // The five attribute values are indexed by playertype. UpdateCharacteristics later
            // re-reads them by type.
            strengthattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)PlayerAttributeType.Strength];
            speedattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)PlayerAttributeType.Speed];
            defenseattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)PlayerAttributeType.Defense];
            specialattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)PlayerAttributeType.Special];
            uniqueattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)PlayerAttributeType.Unique];

            kodamagelimit += defenseattributevalue;

            // Debug mode or the unlocked perk sets RevivePushesNeeded to 3. Otherwise the field
            // keeps whatever value it already had.
            if (Global.DebugMode || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, (int)XmlPerkStateType.ParamedicVs2RevivePushes] == 1) RevivePushesNeeded = 3;
            // The Phoenix2Extra perk gives 2, and only the plain Phoenix perk gives 1. With
            // neither perk, maxphoenix is left unchanged.
            if (Global.DebugMode || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, (int)XmlPerkStateType.Phoenix2Extra] == 1) maxphoenix = 2;
            else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, (int)XmlPerkStateType.Phoenix] == 1) maxphoenix = 1;

            // Each case sets speed, base strength plus the strength attribute, defense from the
            // defense attribute, and an increase to skillrecoveryrate from the special attribute.
            // Cases also override animation indices and effect colours. Unmatched types hit
            // default and keep only the shared values set above.
            switch (playertype)
            {
                // This case changes animations and leglevel only. It does not assign type,
                // strength, speed or defense.
                case TaskForceMember.robotunicorn:

                    kickanimation = 0xc5;
                    leglevel = 0x10;
                    liftbluntanimation = 199;
                    setdownbluntanimation = 200;
                    idleanimation = 201;
                    ridinganimation = 202;

                    break;
                #region  earning
                case TaskForceMember.ogrady:

                    // Assigning type here keeps the field in line with playertype for the lookups
                    // done elsewhere by type.
                    type = TaskForceMember.ogrady;
                    uniformcolor = Color.White;
                    PlayerSpeed = 50f;

                    // Strength is a fixed base per character plus the saved strength attribute.
                    // For example, a base of 6 and an attribute of 2 give 8.
                    strength = 6 + strengthattributevalue;
                    leglevel = 15;

                    defense = defenseattributevalue;
                    // The special attribute is added to the current skillrecoveryrate rather than
                    // replacing it.
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    break;
                case TaskForceMember.kid:

                    type = TaskForceMember.kid;
                    uniformcolor = Color.White;
                    powerUpRunPower = 0.1f;
                    PlayerSpeed = 105f;

                    liftbluntanimation = 80;
                    setdownbluntanimation = 81;

                    liftknifeanimation = 89;
                    setdownknifeanimation = 90;
                    holdknifeanimation = 91;

                    talkknifeanimation = 117;
                    throwknifeanimation = 92;
                    hurtknifeanimation = 103;

                    jumppitchbend = 0.8f;

                    leglevel = 15;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    helicopteryoffset = 0f;
                    helicopterdepthoffset = 0;
                    catchhelicopterAnimation = 18;
                    break;
                case TaskForceMember.steroid:

                    type = TaskForceMember.steroid;
                    uniformcolor = Color.White;

                    liftknifeanimation = 97;
                    setdownknifeanimation = 98;
                    holdknifeanimation = 99;
                    throwknifeanimation = 100;
                    hurtknifeanimation = 105;
                    talkknifeanimation = 99;

                    PlayerSpeed = 40f;

                    skillflashcolors = 6;
                    strength = 9 + strengthattributevalue;
                    jumppitchbend = 0.6f;
                    flashpunchcolor = 0x83;

                    leglevel = 15;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    break;
                case TaskForceMember.preston:

                    type = TaskForceMember.preston;
                    uniformcolor = Color.White;

                    skillflashcolors = 6;
                    PlayerSpeed = 50f;
                    strength = 8 + strengthattributevalue;
                    dashspinoutline = 0x87;

                    leglevel = 14;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    break;
                #endregion
                #region  bushwick
                case TaskForceMember.decapitan:

                    type = TaskForceMember.decapitan;
                    uniformcolor = Color.White;
                    skillflashcolors = 6;

                    PlayerSpeed = 50f;
                    strength = 7 + strengthattributevalue;

                    leglevel = 15;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    break;
                case TaskForceMember.drkarate:

                    type = TaskForceMember.drkarate;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 50f;
                    strength = 5 + strengthattributevalue;

                    leglevel = 15;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    balance = false;

                    break;
                case TaskForceMember.hella:

                    type = TaskForceMember.hella;
                    uniformcolor = Color.White;

                    liftbluntanimation = 82;
                    setdownbluntanimation = 83;

                    liftknifeanimation = 93;
                    setdownknifeanimation = 94;
                    holdknifeanimation = 95;
                    throwknifeanimation = 96;
                    talkknifeanimation = 118;
                    throwfromoverheadanimation = 101;

                    hurtknifeanimation = 104;

                    PlayerSpeed = 80f;

                    skillflashcolors = 3;
                    strength = 4 + strengthattributevalue;
                    jumppitchbend = 0.8f;

                    leglevel = 15;

                    dashsweepoutline = 127;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    break;
                case TaskForceMember.beekeeper:

                    type = TaskForceMember.beekeeper;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    // Only this character sets a base recovery rate of one half before the shared
                    // special-attribute increase below.
                    skillrecoveryrate = 1f / 2;
                    dashspinoutline = 137;

                    PlayerSpeed = 50f;

                    strength = 4 + strengthattributevalue;

                    leglevel = 17;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    break;
                case TaskForceMember.steve:

                    type = TaskForceMember.steve;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;

                    PlayerSpeed = 50f;
                    strength = 5 + strengthattributevalue;

                    leglevel = 15;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    break;
                case TaskForceMember.ash:

                    type = TaskForceMember.ash;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;

                    liftbluntanimation = 82;
                    setdownbluntanimation = 83;

                    liftknifeanimation = 93;
                    setdownknifeanimation = 94;
                    holdknifeanimation = 95;
                    throwknifeanimation = 96;
                    talkknifeanimation = 118;
                    throwfromoverheadanimation = 101;

                    hurtknifeanimation = 104;

                    dashspinoutline = 139;

                    PlayerSpeed = 65f;

                    skillflashcolors = 3;
                    strength = 4 + strengthattributevalue;
                    jumppitchbend = 0.8f;

                    leglevel = 15;


                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    break;
                case TaskForceMember.zotmeister:

                    type = TaskForceMember.zotmeister;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;

                    PlayerSpeed = 50f;
                    strength = 5 + strengthattributevalue;

                    leglevel = 15;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    dashsweepoutline = 129;
                    break;

                #endregion
                #region  bloodbath
                #region podras
                case TaskForceMember.kodoshin:
                    type = TaskForceMember.kodoshin;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 50f;
                    strength = 5 + strengthattributevalue;
                    leglevel = 12;

                    liftbluntanimation = 151;
                    setdownbluntanimation = 152;
                    swingbluntanimation = 153;
                    swingandthrowbluntanimation = 196;

                    kickanimation = 176;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                case TaskForceMember.lastboss:
                    type = TaskForceMember.lastboss;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 105f;
                    strength = 15 + strengthattributevalue;
                    leglevel = 15;

                    liftbluntanimation = 151;
                    setdownbluntanimation = 152;
                    swingbluntanimation = 153;
                    swingandthrowbluntanimation = 196;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;

                    idleanimation = 155;
                    defaultidleanimation = 155;
                    kickanimation = 159;
                    backstrikeanimation = 160;
                    stompupanimation = 165;
                    stompdownanimation = 164;

                    // background boss has the paint
                    if (!this.fightscene.IsAutoScroll)
                    {
                        // The paint can is created at the player's current position, with this
                        // player passed as its owner argument, and added to the scene's objects so
                        // it is updated and drawn.
                        Object liftedobj = new TaskForce.Object(level, fightscene, position, (int)ObjectType.paintcan, this, null, -1, -1, false);
                        fightscene.Objects.Add(liftedobj);
                        // The three holding fields are set together so the player starts the fight
                        // already holding the can.
                        this.isHoldingObject = true;
                        this.holdingthisobject = liftedobj;
                        this.liftedobject = liftedobj;
                    }

                    break;
                #region  more new additions 
                case TaskForceMember.milkman:
                    type = TaskForceMember.milkman;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 75f;
                    strength = 15 + strengthattributevalue;
                    leglevel = 14;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                case TaskForceMember.wolfman:
                    type = TaskForceMember.wolfman;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 100f;
                    strength = 15 + strengthattributevalue;
                    leglevel = 14;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                case TaskForceMember.greenmohamed:
                    type = TaskForceMember.greenmohamed;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 90f;
                    strength = 10 + strengthattributevalue;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                #endregion
                #endregion
                #endregion
                #region  forsaken
                case TaskForceMember.redmohamed:
                    type = TaskForceMember.redmohamed;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 50f;
                    strength = 15 + strengthattributevalue;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                case TaskForceMember.goldmohamed:
                    type = TaskForceMember.goldmohamed;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 60f;
                    strength = 12 + strengthattributevalue;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                case TaskForceMember.alhazardous:
                    type = TaskForceMember.alhazardous;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 80f;
                    strength = 11 + strengthattributevalue;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                case TaskForceMember.pumpkinhead:
                    type = TaskForceMember.pumpkinhead;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 80f;
                    strength = 11 + strengthattributevalue;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                case TaskForceMember.bathsalt:
                    type = TaskForceMember.bathsalt;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 80f;
                    strength = 11 + strengthattributevalue;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                case TaskForceMember.evilclown:
                    type = TaskForceMember.evilclown;
                    uniformcolor = Color.White;
                    skillflashcolors = 5;
                    PlayerSpeed = 80f;
                    strength = 11 + strengthattributevalue;

                    defense = defenseattributevalue;
                    skillrecoveryrate += specialattributevalue * 4 / 100;
                    break;
                #endregion
                // Unknown types fall through with only the shared defaults and perk values
                // applied.
                default:
                    break;
            }
        }
        /// <summary>
        /// Re-reads the five attribute values for the current type. Strength, defense and the
        /// recovery rate set in DefineCharacteristics are not recomputed here, so they keep the
        /// values they had.
        /// </summary>
        public void UpdateCharacteristics()
        {
            strengthattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)PlayerAttributeType.Strength];
            speedattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)PlayerAttributeType.Speed];
            defenseattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)PlayerAttributeType.Defense];
            specialattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)PlayerAttributeType.Special];
            uniqueattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)PlayerAttributeType.Unique];
        }

        /// <summary>
        /// Builds the fight animation, derives the collision box from the frame size, and starts
        /// animation 0.
        /// </summary>
        public void LoadContent()
        {
            this.fightAnimation = new FightAnimation(this, Global.ScreenManager.CharacterSpriteSheets[(int)this.type], 0.1f /* 1f / FPS */, Global.ScreenManager.Shadow);
            float shadowWidth = fightAnimation.FrameWidth * 2;

            // The box is 40% of the frame width wide and centred. Its height is 80% of the frame
            // width, and it sits at the bottom of the frame. With a 100x120 frame: wd = 40, left =
            // 30, height = 80, top = 40.
            int wd = (int)(fightAnimation.FrameWidth * 0.4);
            int left = (fightAnimation.FrameWidth - wd) / 2;
            int height = (int)(fightAnimation.FrameWidth * 0.8);
            int top = fightAnimation.FrameHeight - height;
            localBounds = new Rectangle(left, top, wd, height);

            // Starts animation index 0 on the sprite, the same value used as the default idle
            // animation.
            sprite.PlayAnimation(level, fightAnimation, 0);
        }
        /// <summary>
        /// Returns how far the character is through the current level, as a whole-number percentage
        /// from 0 upward.
        /// </summary>
        public float Percent_To_NextLevel()
        {
            // '50' is the max level for all characters                                                                                      
            int lvl = Global.playerglobals[(int)this.logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Level];
            // At level 50 the result is always 0.
            if (lvl == 50) return (0);
            int xp = Global.playerglobals[(int)this.logicalgamerindex].CharacterAttributes[(int)this.type, (int)PlayerAttributeType.Experience];
            // The start of the current level's experience band is paired with the next-level total
            // cached by DefineCharacteristics.
            int xp_curlvl = experienceNeededForLevel(lvl);

            // The span between the two thresholds is the width of this level. xp_percard_fulfilled
            // is how far into it the character has gone.
            int xp_percard = experience_nextlevel - xp_curlvl;
            int xp_percard_fulfilled = xp - xp_curlvl;
            // Scaling by 100 before dividing keeps the percentage from truncating to 0 for partial
            // progress.
            xp_percard_fulfilled *= 100;

            // A span of zero or less returns 0 instead of dividing by zero.
            if (xp_percard > 0)
            {
                // This is integer division, so the result is truncated before it becomes a float.
                // For a band from 1000 to 1500 with 1250 xp: 250*100/500 = 50.
                float n = xp_percard_fulfilled / xp_percard;
                return (n);
            }
            else
            {
                return (0);
            }
        }
        /// <summary>
        /// Handles a loot pickup: it plays a random pickup sound, grants 25 experience, records the
        /// item and may trigger rage mode. The parameter type is the loot id and hides the
        /// character-type field inside this method.
        /// </summary>
        public void CollectLoot(int type)
        {
            // Counts living players. When only one is alive, the player tag is dropped from the
            // on-screen messages.
            int alivecount = 0;
            foreach (Player pc in fightscene.Players)
                if (pc.IsAlive) alivecount++;

            // The tag is taken from the logical gamer index. Indexes other than Two, Three and
            // Four keep "P1 ".
            string label = "P1 ";
            if (logicalgamerindex == LogicalGamerIndex.Two) label = "P2 ";
            else if (logicalgamerindex == LogicalGamerIndex.Three) label = "P3 ";
            else if (logicalgamerindex == LogicalGamerIndex.Four) label = "P4 ";
            if (alivecount == 1) label = "";

            Microsoft.Xna.Framework.Vector2 pos;
            // One random value picks one of the first three pickup sounds, split at 33 and 66.
            int rnd = fightscene.GetRandom();
            if (rnd < 33)
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[0], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, false, false);
            else if (rnd < 66)
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[1], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, false, false);
            else
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[2], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, false, false);
            // Experience is granted for every pickup, whether or not the item is new.
            AddExperience(25);

            bool bNew = false;
            // CollectItem reports whether the item was new to the saved collection. Only a new
            // item shows the banner.
            bNew = Global.playerglobals[(int)logicalgamerindex].CollectItem(type);
            if (bNew)
            {
                pos = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2,
                    Global.ForcedTitleSafeAreaY + 525);
                level.GamePlayScreen.AddDynamicTextObject(2, pos, label + "NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, Player.RollTime, 0);
            }
            // The four rage loot ids are the only ones that can trigger rage mode.
            bool bRage = false;
            switch (type)
            {
                case (int)LootNames.RageR:
                case (int)LootNames.RageA:
                case (int)LootNames.RageG:
                case (int)LootNames.RageE:
                    bRage = true;
                    break;
                default:
                    bRage = false;
                    break;
            }
            if (bRage)
            {
                // Rage mode starts only when CollectRageModeItem returns true for this pickup.
                bRage = Global.playerglobals[(int)logicalgamerindex].CollectRageModeItem(type);
            }
            // The rage banner is placed lower than the new-card banner (600 versus 525), so both
            // can show at once.
            if (bRage)
            {
                pos = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2,
                    Global.ForcedTitleSafeAreaY + 600);
                level.GamePlayScreen.AddDynamicTextObject(3, pos, label + "RAGE MODE!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, Player.RollTime, 0);
                // Rage mode starts after the banner is queued.
                this.StartRageMode();
            }
        }
        /// <summary>
        /// Adds health, capped at maxhealth. A negative quantity lowers health with no lower bound,
        /// no flash and no popup.
        /// </summary>
        public void AddHealth(int quantity)
        {
            this.health = Math.Min(this.health + quantity, (float)this.maxhealth);
            if (quantity > 0)
            {
                // During rage mode the rage flash is kept instead of switching to the heal flash.
                if (!ragemodeon)
                {
                    this.flashTime = 1f;
                    this.flashType = 2;
                }
                // The health popup is drawn 40 units above the player's position.
                this.FightScene.AddHealthPoints(this.Position + new Vector2(0, -40), quantity);
            }
        }
        /// <summary>
        /// Adds special, capped at maxskill. A burst particle tracks the player only for positive
        /// amounts and only when Global.DISPLAY_ADDSPECIAL is set.
        /// </summary>
        public void AddSkill(int quantity)
        {
            if (quantity > 0 && Global.DISPLAY_ADDSPECIAL)
                this.fightscene.AddTrackingParticle(ParticleType.collectburst1, this.Position - new Vector2(0, 0), new Vector2(0, 1), 1f, Color.White, 0.55f, 1f, this);
            this.skill = Math.Min(this.skill + quantity, (float)this.maxskill);
        }
        /// <summary>
        /// Heals by quantity, capped at maxhealth. Unlike AddHealth, it always shows the popup and
        /// sets a 3-second heal flash (type 1) unless rage mode is on, even for zero or negative
        /// amounts.
        /// </summary>
        public void FirstAid(int quantity)
        {
            this.health = Math.Min(this.health + quantity, (float)this.maxhealth);
            if (!ragemodeon)
            {
                this.flashTime = 3f;
                this.flashType = 1;
            }
            this.FightScene.AddHealthPoints(this.Position + new Vector2(0, -40), quantity);
        }
        /// <summary>
        /// Plays the empty-special sound only for human-controlled player characters. Enemies and
        /// AI characters stay silent.
        /// </summary>
        private void NotEnoughSpecial()
        {
            if (this.isEnemy)
            {
                return;
            }
            if (this.IsAICharacter)
            {
                return;
            }
            Global.ScreenManager.PlaySound(Global.ScreenManager.specialempty, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, this.PlayerSoundPan());
        }

        /// <summary>
        /// Turns on rage mode: 2.5x hit damage and 10x the knockdown damage limit, the speed
        /// multiplier taken from Player.MaxDownTime, a rage flash, and half of the max special as a
        /// bonus.
        /// </summary>
        public void StartRageMode()
        {
            this.ragemodeon = true;
            this.ragehitmultiplier = 2.5f;
            // The speed multiplier is set from the Player.MaxDownTime value.
            this.ragespeedmultiplier = Player.MaxDownTime;
            this.ragekodamagelimitmultipier = 10;
            // The EvilRage2 perk makes the rage flash last 14 instead of 8.
            if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, (int)XmlPerkStateType.EvilRage2] == 1) this.flashTime = 14f;
            else this.flashTime = 8f;
            this.flashType = 3;
            // Special gains half of its maximum, capped. With MaxSpecial 100 and Special 70, the
            // result is 100, not 120.
            this.Special = Math.Min(this.MaxSpecial, this.Special + this.MaxSpecial / 2);
            // The roar is played without the per-player suppression factor and with a pan of 0,
            // unlike most player sounds in this file.
            Global.ScreenManager.PlaySound(Global.ScreenManager.rageroar, 0.75f * Global.SoundEffectsVolume, 0f, 0f);
        }

        /// <summary>
        /// Returns the three rage multipliers to 1. The flash timer is not cleared here.
        /// </summary>
        public void EndRageMode()
        {
            this.ragemodeon = false;
            this.ragehitmultiplier = 1f;
            this.ragespeedmultiplier = 1f;
            this.ragekodamagelimitmultipier = 1f;
        }
        /// <summary>
        /// Spends 30 special to heal the player by quantity, with extra for some characters. Two
        /// drkarate perks spread half of the heal to other players or to persons who must survive.
        /// </summary>
        public void SmallFirstAid(int quantity)
        {
            if (CantHeal) return;

            // The half-second cooldown is set before the perk and cost checks, so a call that then
            // returns still blocks healing for that time.
            this.canthealTime = 0.5f;

            // Healing needs the Firstaid2 perk, debug mode, or Global.HIZBOLLIAMODE.
            bool bFirstaid = false;
            if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, (int)XmlPerkStateType.Firstaid2] == 1 ||
                Global.DebugMode) bFirstaid = true;
            if (Global.HIZBOLLIAMODE) bFirstaid = true;

            // The Fairy and Embrace perks apply only to drkarate. Either one also allows healing
            // without Firstaid2.
            bool bFairy = false;
            if (type == TaskForceMember.drkarate && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, (int)XmlPerkStateType.ParamedicVs2Fairy1] == 1 ||
                                    Global.DebugMode)) bFairy = true;
            bool bEmbrace = false;
            if (type == TaskForceMember.drkarate && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, (int)XmlPerkStateType.ParamedicVs2Embrace] == 1 ||
                                    Global.DebugMode)) bEmbrace = true;
            // With none of the three enabled, the call does nothing beyond starting the cooldown.
            if (!bFirstaid && !bFairy && !bEmbrace) return;

            int cost = 30;
            int q2;
            q2 = quantity;
            // These four types add the unique attribute, rounded, to the heal. With quantity 10
            // and an attribute of 7: 20*7/20 + 0.5 = 7.5, which truncates to 7, so q2 = 17.
            if (type == TaskForceMember.drkarate || type == TaskForceMember.greenmohamed
                || type == TaskForceMember.alhazardous || type == TaskForceMember.evilclown)
                q2 = quantity + (int)(20d * uniqueattributevalue / 20d + 0.5d);

            // With Fairy or Embrace, a shortage of special plays the empty sound. The plain
            // first-aid path returns silently instead.
            if (bFairy || bEmbrace)
            {
                cost = 30;
                if (skill < cost)
                {
                    NotEnoughSpecial();
                    return;
                }
            }
            else
            {
                // Plain first aid also refuses when health is already full, so special is not
                // spent for nothing.
                if (this.health == this.maxhealth || this.skill < cost) return;
            }

            // The cost is taken before healing and cannot go below 0 here, because both paths
            // check skill >= cost.
            this.skill -= cost;

            // Self-healing is capped at maxhealth.
            this.health = Math.Min(this.health + q2, (float)this.maxhealth);
            // Each other living player gets half of q2 through FirstAid, truncated. A q2 of 17
            // gives 8.
            if (bFairy)
            {
                foreach (Player pc in fightscene.Players)
                {
                    if (pc.IsAlive)
                    {
                        if (pc != this)
                        {
                            pc.FirstAid((int)(q2 * 0.5f));
                        }
                    }
                }
            }
            // Embrace heals each living person flagged MustSurvive by half of q2, truncated.
            if (bEmbrace)
            {
                foreach (Person pn in fightscene.Persons)
                {
                    if (pn.IsAlive && pn.MustSurvive)
                    {
                        pn.FirstAid((int)(q2 * 0.5f));
                    }
                }
            }
            // The heal flash is skipped during rage mode so the rage flash keeps showing.
            if (!ragemodeon)
            {
                this.flashTime = 3f;
                this.flashType = 1;
            }
            // The popup shows the full q2, even if the cap made the actual gain smaller.
            this.FightScene.AddHealthPoints(this.Position + new Vector2(0, -40), q2);
        }
        /// <summary>
        /// Counts one hit in the current combo, pays out rewards at exactly 10, 25 and 50 hits
        /// outside survival levels, and refreshes the chain timer.
        /// </summary>
        public void AddToComboChain()
        {
            // Hits while holding a person are counted separately.
            if (IsHoldingPerson)
                holdingPersonComboChain++;

            // After more than 6 held hits, further hits while holding no longer raise hitchain.
            if (holdingPersonComboChain <= 6)
                hitchain++;

            // b is false only at exactly 10 hits outside a survival level, so this reward fires
            // once per chain as the count passes 10.
            bool b = !(hitchain == 10 && !fightscene.IsSurvivalLevel());
            if (!b)
            {
                AddSkill(Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)this.type] / 4);
                if (this.skill > Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)this.type])
                    this.skill = Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)this.type];
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[3], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.5f, this.PlayerSoundPan());
            }
            // At 25 hits the Combos perk, or debug mode, refills special in full through AddSkill,
            // which caps it. At 50 hits Combos2 restores full health instead.
            if (hitchain == 25 && !fightscene.IsSurvivalLevel() &&
                (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, (int)XmlPerkStateType.Combos] == 1 || Global.DebugMode))
            {
                AddSkill(Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)this.type]);
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[3], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, this.PlayerSoundPan());
            }
            else if (hitchain == 50 && !fightscene.IsSurvivalLevel() &&
          (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, (int)XmlPerkStateType.Combos2] == 1 || Global.DebugMode))
            {
                // Health is set straight to the saved max for this type, without the popup or
                // flash that AddHealth gives.
                this.health = Global.playerglobals[(int)logicalgamerindex].CharacterMaxHealth[(int)this.type];
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[3], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, this.PlayerSoundPan());
            }
            // Each counted hit restarts the chain timer at its maximum.
            this.chaintimer = this.maxchaintimer;
        }
    }


}
