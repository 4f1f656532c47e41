using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// The animations of a player's character: its sheet of 40x40 cells (ScreenManager.CharacterSpriteSheets)
    /// and, for each animation number, its cells, timing, looping, strike frame and what the player may do
    /// meanwhile. FightAnimationPlayer plays them.
    /// </summary>
    internal class FightAnimation
    {
        #region Constants
        /// <summary>
        /// Every per-animation array is sized by this, so each index in the tables below must stay
        /// under 210.
        /// </summary>
        public const int AnimationCount = 210;
        const int cellcount = 100;      // FightAnimationPlayer reads cells 0..99 as row = tens, column = units

        // idles, walks, runs, jumps, holds, talks, dashes, riding, levitating
        static readonly int[] loopinganimations = { 0, 1, 12, 13, 14, 19, 22, 27, 61, 79, 87, 91, 95, 99, 113, 115, 116, 117, 118, 122, 128, 130, 131, 133,
            134, 136, 148, 155, 161, 167, 168, 169, 171, 178, 179, 180, 181, 182, 192, 198, 201, 202 };
        // animations with a strike frame: the attacks, and the actions Player commits on the strike frame (getting up, grabbing, releasing, firing...)
        static readonly int[] strikeanimations = { 2, 3, 5, 10, 16, 21, 24, 26, 30, 31, 32, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48,
            49, 50, 51, 52, 53, 56, 57, 60, 62, 63, 64, 65, 66, 67, 68, 70, 71, 72, 73, 74, 75, 76, 77, 78, 81, 83, 86, 88, 90, 92, 94, 96, 98,
            100, 101, 106, 107, 108, 109, 110, 113, 120, 121, 122, 123, 125, 126, 127, 128, 129, 130, 132, 133, 134, 135, 136, 137, 138, 139,
            140, 141, 142, 143, 144, 145, 146, 147, 150, 152, 153, 154, 156, 157, 158, 159, 160, 161, 163, 164, 165, 170, 172, 173, 174, 175,
            176, 177, 178, 183, 184, 185, 186, 187, 192, 193, 194, 195, 196, 197, 198, 200 };
        /// <summary>
        /// Kicks, jump kicks, blunt swings and stomps must also be in strikeanimations, since the
        /// loop reads these lists only for animations that strike.
        /// </summary>
        static readonly int[] kicks = { 5, 68, 71, 72, 73, 74, 75, 76, 77, 78, 123, 140, 159, 176, 197 };
        static readonly int[] jumpkicks = { 16, 106, 108, 129, 130, 187, 193 };
        static readonly int[] bluntswings = { 24, 30, 153, 195, 196 };
        static readonly int[] stomps = { 164, 165 };
        // { animation, kind of dash (1 dash, 2 dash that strikes the persons it runs into), StrikeMethod }; the roll (69) moves on like a dash
        static readonly int[,] dashes = { { 131, 1, (int)StrikeMethod.none }, { 69, 1, (int)StrikeMethod.none }, { 113, 2, (int)StrikeMethod.flashkickclosedstance },
            { 133, 2, (int)StrikeMethod.flashkickclosedstance }, { 132, 2, (int)StrikeMethod.flashsweepkick }, { 134, 2, (int)StrikeMethod.flashspinkick },
            { 136, 2, (int)StrikeMethod.flashspinkick }, { 135, 2, (int)StrikeMethod.cranekick }, { 161, 2, (int)StrikeMethod.flashkickopenstance },
            { 177, 2, (int)StrikeMethod.flashwolfball }, { 178, 2, (int)StrikeMethod.flashwolfball }, { 192, 2, (int)StrikeMethod.motorcycledash },
            { 198, 2, (int)StrikeMethod.charge }, { 122, 2, (int)StrikeMethod.supermanpunch }, { 128, 2, (int)StrikeMethod.flashsweepkick },
            { 130, 2, (int)StrikeMethod.jumpkick } };
        // { punch, strike frame } (Player.PressPunchButton): the punches land on frame 3 as the other blows do, however long their combo
        // window stays open (2 before frame 4, 3 before 9); the combos 49 and 50 carry on from that frame and land on the frame after it
        static readonly int[,] punchstrikeframes = { { 3, 3 }, { 49, 4 }, { 50, 9 } };
        // { animation, animation played when it ends }: knocked down, lying, getting up; the dead hold their last frame
        // the spin kicks (41, 71) chain through their eight half turns (to 48, 78), each striking once
        static readonly int[,] playnext = { { 7, 7 }, { 8, 9 }, { 9, 10 }, { 59, 59 }, { 41, 42 }, { 42, 43 }, { 43, 44 }, { 44, 45 },
            { 45, 46 }, { 46, 47 }, { 47, 48 }, { 71, 72 }, { 72, 73 }, { 73, 74 }, { 74, 75 }, { 75, 76 }, { 76, 77 }, { 77, 78 } };
        // the player cannot act: hurt (PlayerAnimations.Hurt2 6, Hurt and HurtObject 20), dead, knocked down, lying, getting up,
        // hurt holding a knife, entering a door, waking, stunned, bowing
        static readonly int[] nocontrol = { 6, 7, 8, 9, 10, 20, 59, 102, 103, 104, 105, 114, 149, 154, 191 };
        // blows pass through: dead, knocked down, lying, getting up, rolling, dashing
        static readonly int[] cannotbehit = { 7, 8, 9, 10, 59, 69, 131 };
        // the stick still moves the player: blocking and ducking (down picks the duck), jump attacks, the roll
        static readonly int[] movinganimations = { 15, 16, 18, 69, 106, 108, 187, 193 };
        // moving replaces these with the walk, run or jump (or keeps the jump attack or the roll playing)
        static readonly int[] airborneattacks = { 16, 69, 106, 108, 187, 193 };
        #endregion

        #region Fields
        Player player;
        Texture2D texture;
        Texture2D shadowtexture;

        /// <summary>
        /// Cell numbers per frame. A negative entry is drawn mirrored from the cell of its absolute
        /// value, though this constructor writes only 0..99.
        /// </summary>
        public int[][] AnimationFrameArray;
        /// <summary>[AnimationProperties.Speed]: seconds per frame, [AnimationProperties.Rotate]: rotation when played.</summary>
        public float[][] AnimationQualities;
        public bool[] AnimationLooping;
        /// <summary>
        /// Zero is the default for animations not in playnext, and it sends a finished animation to
        /// the player's idle.
        /// </summary>
        public int[] AnimationPlayNext;
        /// <summary>
        /// -1 for animations without a strike frame, a value no frame index reaches.
        /// </summary>
        public int[] AnimationStrikeFrames;
        public int[] AnimationStrikeBox;
        public StrikeMethod[] StrikeMethods;
        public int[] AnimationKnockDownFactor;
        public int[] AnimationIsDash;
        public bool[] AnimationPlayerControl;
        public bool[] AnimationPlayerMovement;
        public bool[] AnimationPlayerMovement2;
        public bool[] AnimationReplaceLegs;
        public bool[] AnimationPlayerCanBeHit;
        public int[][] PlaySound;
        public int[][] YDrawOffset;
        public int[][] ObjectXOffsetFrameArray;
        public int[][] ObjectYOffsetFrameArray;
        public int[][] ObjectLayerOffsetArray;
        public int[][] ObjectFrameToFrameArray;
        public int[][] PersonFrameToFrameArray;
        #endregion

        #region Properties
        public Player Player
        {
            get { return player; }
        }

        public Texture2D Texture
        {
            get { return texture; }
        }

        public Texture2D ShadowTexture
        {
            get { return shadowtexture; }
        }

        public Rectangle ShadowSource
        {
            get { return shadowtexture.Bounds; }
        }

        /// <summary>
        /// Must stay 40, because FightAnimationPlayer cuts its 40x40 source cells with literal 40s.
        /// </summary>
        public int FrameWidth
        {
            get { return 40; }
        }

        public int FrameHeight
        {
            get { return 40; }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Builds the animations of a player drawn from the given sheet, frametime seconds a frame.
        /// </summary>
        public FightAnimation(Player player, Texture2D texture, float frametime, Texture2D shadow)
        {
            this.player = player;
            this.texture = texture;
            shadowtexture = shadow;

            int count = AnimationCount;
            AnimationFrameArray = new int[count][];
            // Two rows indexed by AnimationProperties. The Rotate row stays 0 here, so no
            // animation rotates when chained to.
            AnimationQualities = new float[][] { new float[count], new float[count] };
            AnimationLooping = new bool[count];
            AnimationPlayNext = new int[count];
            AnimationStrikeFrames = new int[count];
            AnimationStrikeBox = new int[count];
            StrikeMethods = new StrikeMethod[count];
            AnimationKnockDownFactor = new int[count];
            AnimationIsDash = new int[count];
            AnimationPlayerControl = new bool[count];
            AnimationPlayerMovement = new bool[count];
            AnimationPlayerMovement2 = new bool[count];
            AnimationReplaceLegs = new bool[count];
            AnimationPlayerCanBeHit = new bool[count];
            PlaySound = new int[count][];
            YDrawOffset = new int[count][];
            ObjectXOffsetFrameArray = new int[count][];
            ObjectYOffsetFrameArray = new int[count][];
            ObjectLayerOffsetArray = new int[count][];
            ObjectFrameToFrameArray = new int[count][];
            PersonFrameToFrameArray = new int[count][];

            // The loop never writes AnimationPlayNext, so placing this before or after it makes no
            // difference.
            for (int i = 0; i < playnext.GetLength(0); i++)
                AnimationPlayNext[playnext[i, 0]] = playnext[i, 1];
            // Must run before the loop. There a striking animation gets the punch method only
            // while its method is still none, and the kick, jump kick, blunt and stomp lists may
            // overwrite a dash's method.
            for (int i = 0; i < dashes.GetLength(0); i++)
            {
                AnimationIsDash[dashes[i, 0]] = dashes[i, 1];
                StrikeMethods[dashes[i, 0]] = (StrikeMethod)dashes[i, 2];
            }

            for (int a = 0; a < count; a++)
            {
                bool looping = Array.IndexOf(loopinganimations, a) >= 0;
                bool strikes = Array.IndexOf(strikeanimations, a) >= 0;

                // the punch combos carry their frame index over: 2 into 49 before frame 4, 3 into 50 before frame 9
                int frames = looping ? 4 : 6;
                // With frametime 0.1: plain animations take 0.1 s a frame, spin-kick halves 0.05 s
                // and animation 9 0.15 s.
                float time = frametime;
                if (a == 3) frames = 10;
                if (a == 49 || a == 50) frames = 12;
                // The half turns 41..48 and 71..78 each have four frames at half time. Being
                // non-looping, each runs three steps before chaining: 0.15 s a half turn, 1.2 s
                // for all eight at frametime 0.1.
                if ((a > 40 && a < 49) || (a > 70 && a < 79))
                {
                    frames = 4;
                    time = frametime / 2;
                }
                // 9 chains to 10 after nine steps of 0.15 s at frametime 0.1, about 1.35 s.
                if (a == 9)
                {
                    frames = 10;
                    time = frametime * 1.5f;
                }

                AnimationFrameArray[a] = new int[frames];
                for (int i = 0; i < frames; i++)
                    AnimationFrameArray[a][i] = (a + i) % cellcount;
                AnimationQualities[(int)AnimationProperties.Speed][a] = time;
                AnimationLooping[a] = looping;
                // Looping strikers strike on frame 1, the rest on the third frame from the end: 6
                // frames give 3 and 4 frames give 1. 3, 49 and 50 would get 7, 9 and 9 but are
                // overridden after the loop.
                AnimationStrikeFrames[a] = !strikes ? -1 : looping ? 1 : frames - 3;

                if (strikes)
                {
                    // Box 1 and punch are the defaults. The lists below overwrite them, and the
                    // later list wins when an animation is in more than one.
                    AnimationStrikeBox[a] = 1;
                    if (StrikeMethods[a] == StrikeMethod.none) StrikeMethods[a] = StrikeMethod.punch;
                    if (Array.IndexOf(kicks, a) >= 0) { AnimationStrikeBox[a] = 3; StrikeMethods[a] = StrikeMethod.kick; }
                    if (Array.IndexOf(jumpkicks, a) >= 0) { AnimationStrikeBox[a] = 4; StrikeMethods[a] = StrikeMethod.jumpkick; }
                    if (Array.IndexOf(bluntswings, a) >= 0) { AnimationStrikeBox[a] = 5; StrikeMethods[a] = StrikeMethod.bluntobject; }
                    if (Array.IndexOf(stomps, a) >= 0) { AnimationStrikeBox[a] = 8; StrikeMethods[a] = StrikeMethod.curbstomp; }
                    if (a == 160) AnimationStrikeBox[a] = 10;   // the last boss's back strike (Player.Elbow) hits behind
                }
                // One for every animation.
                AnimationKnockDownFactor[a] = 1;
                AnimationPlayerControl[a] = Array.IndexOf(nocontrol, a) < 0;
                AnimationPlayerCanBeHit[a] = Array.IndexOf(cannotbehit, a) < 0;
                // Looping animations always allow movement, whatever the moving list says.
                AnimationPlayerMovement[a] = looping || Array.IndexOf(movinganimations, a) >= 0;
                AnimationPlayerMovement2[a] = looping || Array.IndexOf(airborneattacks, a) >= 0;

                // All zero: PlaySound entries play only when above 0, and no frame is raised or
                // lowered.
                PlaySound[a] = new int[frames];
                YDrawOffset[a] = new int[frames];
                ObjectXOffsetFrameArray[a] = FilledArray(frames, 8);        // held object or person in front
                ObjectYOffsetFrameArray[a] = FilledArray(frames, -15);      // at hand height
                ObjectLayerOffsetArray[a] = FilledArray(frames, 1);
                ObjectFrameToFrameArray[a] = new int[frames];               // held objects show their first frame
                PersonFrameToFrameArray[a] = new int[frames];               // a held person shows its first four-panel frame
            }
            // Must come after the loop, which writes frames-3 or 1 into every striking animation.
            // Placed before it, these values would be overwritten.
            for (int i = 0; i < punchstrikeframes.GetLength(0); i++)
                AnimationStrikeFrames[punchstrikeframes[i, 0]] = punchstrikeframes[i, 1];
        }

        /// <summary>
        /// Returns an array of length entries, all set to value. A length of 0 gives an empty
        /// array.
        /// </summary>
        static int[] FilledArray(int length, int value)
        {
            int[] array = new int[length];
            for (int i = 0; i < length; i++)
                array[i] = value;
            return array;
        }
        #endregion
    }
}
