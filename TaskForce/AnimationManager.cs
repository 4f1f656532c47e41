#region Using Statements
using System;
using Microsoft.Xna.Framework;
#endregion

namespace TaskForce
{
    /// <summary>
    /// The frame tables of the four-panel persons (legs, flesh, body and head drawn apart from the
    /// head, body and leg sheets of the ScreenManager) and the random looks of each person type.
    /// Every table is indexed by the number of the animation playing (Person.idleanimation, walkanimation...)
    /// and, where it has two indexes, by the frame index within that animation.
    /// </summary>
    public class AnimationManager
    {
        #region Constants
        /// <summary>
        /// Every per-animation table is this long, so each animation number in the lists below must
        /// be under 150.
        /// </summary>
        public const int PersonAnimationCount = 150;
        public const int FourPanelFrameCount = 166;     // the frame tool steps through frames 0..165
        public const int TestAnimation = 96;            // the frame tool's animation, its frames are PersonAnimation.TestFrames
        public const int PersonTypeCount = 243;         // the person maker reads the size of the first 243 types

        // cell sizes of each sheet: ScreenManager.HeadSheet (small, big, huge), BodySheet (small1, small2, huge, smallhizbollia, huge_tlm), LegSheet (small, huge, huge_tlm)
        static readonly Point[] headcells = { new Point(22, 22), new Point(40, 40), new Point(40, 40) };
        static readonly Point[] bodycells = { new Point(25, 16), new Point(25, 16), new Point(50, 40), new Point(25, 16), new Point(50, 40) };
        static readonly Point[] legcells = { new Point(25, 16), new Point(50, 32), new Point(50, 32) };
        const int headframes = 8;       // heads and legs: one row of 8 frames per number
        const int bodycolumns = 20;     // bodies and flesh: 3 rows of 20 frames per number

        // looping animations: idles, walks, runs, holds, taunts, the jump and the drop, the charge, the motorcycle, captured
        static readonly int[] loopinganimations = { 0, 1, 12, 13, 14, 19, 22, 23, 27, 40, 41, 42, 43, 57, 58, 61, 64, 72, 77, 86, 87, 88, 102, 105, 108, 109, 112, 113, 114, 117, 120 };
        // { animation, animation played when it ends }; an animation that names itself holds its last frame
        static readonly int[,] playnext = { { 7, 7 }, { 8, 9 }, { 9, 10 }, { 34, 7 }, { 46, 9 }, { 49, 50 }, { 50, 51 }, { 51, 52 }, { 52, 53 },
            { 73, 73 }, { 82, 82 }, { 83, 84 }, { 84, 97 }, { 85, 82 }, { 93, 84 } };
        // { animation, strike box } of the strikes Person tests on the strike frame (1 punch, 2 elbow, 3 kick, 4 spin kick, 5 blunt, 8 jump kick; 77 is the drop onto a player, striking on the way down)
        static readonly int[,] strikeboxes = { { 2, 1 }, { 3, 1 }, { 5, 3 }, { 16, 8 }, { 24, 5 }, { 26, 1 }, { 38, 1 }, { 45, 5 }, { 47, 1 }, { 48, 4 },
            { 49, 4 }, { 50, 4 }, { 51, 4 }, { 52, 4 }, { 53, 4 }, { 56, 3 }, { 59, 1 }, { 60, 3 }, { 62, 3 }, { 63, 1 }, { 65, 3 }, { 66, 8 },
            { 67, 3 }, { 68, 3 }, { 70, 1 }, { 71, 4 }, { 73, 1 }, { 74, 1 }, { 77, 8 }, { 87, 1 }, { 89, 1 }, { 92, 1 }, { 95, 1 }, { 99, 2 }, { 101, 3 },
            { 103, 1 }, { 110, 1 }, { 115, 1 }, { 116, 1 }, { 118, 1 }, { 119, 1 }, { 123, 4 }, { 129, 1 } };
        // strike frames without a strike box: throws, cocktails, the end of a chain stun
        static readonly int[] strikewithoutbox = { 17, 54, 55, 104, 122, 130, 131 };
        // the person is out of action: hurt, knocked out, down, getting up, stomped, dying, dead, stunned (the explosion, 73,
        // stays in Update so that its strike frame vaporizes the bomber)
        static readonly int[] nocontrol = { 6, 7, 8, 9, 10, 20, 34, 46, 82, 83, 84, 85, 93, 97, 104 };
        // the blow misses: guard, duck, vaporized, Swami disappearing
        static readonly int[] cannotbehit = { 15, 18, 73, 129 };
        // looping animations that still keep the person from starting another action
        static readonly int[] lockedloops = { 27, 43, 77, 87, 88, 102 };
        #endregion

        #region Fields
        Random random = new Random();

        /// <summary>Per frame: 0 leg frame, 1 leg x offset, 2 spare, 3 body cell (row * 20 + column), 4-5 body offset, 6 head frame, 7-8 head offset, 9 head angle in degrees.</summary>
        public int[][] FourPanelFrameFramework;
        /// <summary>Per size (0 small, 1 big, 2 unused, 3 huge, 4 hizbollia giant): 0-1 frame size, 2-3 head, 4-5 body, 6-7 legs, 8-9 size factor x/y in %, 10 shadow divisor x10, 11-13 spare, 14-15 head offset.</summary>
        public int[][] FourPanelTypeFramework;
        public int[] BodySizes;

        public int[][] AnimationFrameArray;
        /// <summary>[0]: seconds per frame of each animation.</summary>
        public float[][] AnimationQualities;
        public bool[] AnimationLooping;
        public int[] AnimationPlayNext;
        public int[] AnimationStrikeFrames;
        public int[] AnimationStrikeBox;
        public bool[] AnimationPersonCanBeHit;
        public bool[] AnimationLock;
        public bool[] AnimationPlayerControl;
        public bool[] AbsorbDamage;
        public int[][] PlaySound;
        public int[][] YDrawOffset;
        public int[][] ObjectXOffsetFrameArray;
        public int[][] ObjectYOffsetFrameArray;
        public int[][] ObjectLayerOffsetArray;
        public int[][] ObjectFrameToFrameArray;
        public int[][] PersonFrameToFrameArray;
        #endregion

        #region Initialization
        public AnimationManager()
        {
            FourPanelFrameFramework = new int[FourPanelFrameCount][];
            // Frame f takes leg and head frame f % 8 and body cell f % 60, with the body raised
            // 10; for example, frame 61 gives legs 5, body cell 1, head 5.
            for (int f = 0; f < FourPanelFrameCount; f++)
                FourPanelFrameFramework[f] = new int[] { f % headframes, 0, 0, f % (3 * bodycolumns), 0, -10, f % headframes, 0, 0, 0 };

            FourPanelTypeFramework = new int[][]
            {
                new int[] { 40, 40, 22, 22, 25, 16, 25, 16, 100, 100, 20, 0, 0, 0, 0, -32 },
                new int[] { 48, 48, 40, 40, 25, 16, 25, 16, 150, 150, 15, 0, 0, 0, 0, -50 },
                new int[] { 48, 48, 40, 40, 25, 16, 25, 16, 150, 150, 15, 0, 0, 0, 0, -50 },
                new int[] { 80, 80, 40, 40, 50, 40, 50, 32, 100, 300, 10, 0, 0, 0, 0, -85 },
                new int[] { 48, 48, 40, 40, 25, 16, 25, 16, 150, 150, 15, 0, 0, 0, 0, -50 },
            };
            // Every entry stays 0 here.
            BodySizes = new int[PersonTypeCount];

            int count = PersonAnimationCount;
            AnimationFrameArray = new int[count][];
            // Only row 0, AnimationProperties.Speed, is built; no other row can be indexed.
            AnimationQualities = new float[][] { new float[count] };
            AnimationLooping = new bool[count];
            AnimationPlayNext = new int[count];
            AnimationStrikeFrames = new int[count];
            AnimationStrikeBox = new int[count];
            AnimationPersonCanBeHit = new bool[count];
            AnimationLock = new bool[count];
            AnimationPlayerControl = new bool[count];
            AbsorbDamage = new bool[count];
            PlaySound = new int[count][];
            YDrawOffset = new int[count][];
            ObjectXOffsetFrameArray = new int[count][];
            ObjectYOffsetFrameArray = new int[count][];
            ObjectLayerOffsetArray = new int[count][];
            ObjectFrameToFrameArray = new int[count][];
            PersonFrameToFrameArray = new int[count][];

            for (int a = 0; a < count; a++)
                AnimationLooping[a] = Array.IndexOf(loopinganimations, a) >= 0;
            // Animations not listed keep 0 as their next animation.
            for (int i = 0; i < playnext.GetLength(0); i++)
                AnimationPlayNext[playnext[i, 0]] = playnext[i, 1];
            // Animations not listed keep box 0, meaning no strike box.
            for (int i = 0; i < strikeboxes.GetLength(0); i++)
                AnimationStrikeBox[strikeboxes[i, 0]] = strikeboxes[i, 1];

            // Looping animations get 4 frames at 0.15 s and the rest 6 frames at 0.1 s, so a plain
            // one-shot lasts 0.6 s.
            for (int a = 0; a < count; a++)
            {
                // lying down lasts longer, a suicide bomber counts down, the test animation shows three frames
                int frames = AnimationLooping[a] ? 4 : 6;
                float frametime = AnimationLooping[a] ? 0.15f : 0.1f;
                // 10 frames at 0.15 s makes 1.5 s on the ground.
                if (a == 9 || a == 84) { frames = 10; frametime = 0.15f; }
                // 74 does not loop, so its 30 frames at 0.1 s last 3 s.
                if (a == 74) frames = 30;
                if (a == 104) frames = 10;
                // This comes last, so the test animation is 3 frames whatever the lists say of 96.
                if (a == TestAnimation) frames = 3;

                AnimationFrameArray[a] = new int[frames];
                // Frame i of animation a is four-panel frame (a + i) % 166; for example, animation
                // 164, frame 3 gives frame 1.
                for (int i = 0; i < frames; i++)
                    AnimationFrameArray[a][i] = (a + i) % FourPanelFrameCount;
                AnimationQualities[0][a] = frametime;

                bool strikes = AnimationStrikeBox[a] > 0 || Array.IndexOf(strikewithoutbox, a) >= 0;
                // This must follow the frame-count overrides: a one-shot strikes on its
                // third-to-last frame (6 frames gives 3, 30 gives 27), a loop on frame 1, and -1
                // means no strike.
                AnimationStrikeFrames[a] = !strikes ? -1 : AnimationLooping[a] ? 1 : frames - 3;
                AnimationPlayerControl[a] = Array.IndexOf(nocontrol, a) < 0;
                AnimationPersonCanBeHit[a] = Array.IndexOf(cannotbehit, a) < 0;
                // Every one-shot locks; of the loops, only those in lockedloops do.
                AnimationLock[a] = !AnimationLooping[a] || Array.IndexOf(lockedloops, a) >= 0;

                // Sounds and draw offsets start at 0 for every frame.
                PlaySound[a] = new int[frames];
                YDrawOffset[a] = new int[frames];
                ObjectXOffsetFrameArray[a] = FilledArray(frames, 8);        // held object in the hand in front
                ObjectYOffsetFrameArray[a] = FilledArray(frames, -15);      // at hand height
                ObjectLayerOffsetArray[a] = FilledArray(frames, 1);         // a held player is drawn in front of the holder
                ObjectFrameToFrameArray[a] = new int[frames];               // held objects show their first frame
                PersonFrameToFrameArray[a] = new int[frames];               // a held player shows his first cell
            }
        }

        /// <summary>
        /// A length of 0 gives an empty array.
        /// </summary>
        static int[] FilledArray(int length, int value)
        {
            int[] array = new int[length];
            for (int i = 0; i < length; i++)
                array[i] = value;
            return array;
        }
        #endregion

        #region Sources
        /// <summary>Top left of a head's row of frames on a head sheet.</summary>
        public Rectangle GetHeadSource(int sheet, int number)
        {
            // The whole row of 8 head cells; for example, sheet 0, number 3 gives (0, 66, 176,
            // 22).
            Point cell = headcells[sheet];
            return new Rectangle(0, number * cell.Y, headframes * cell.X, cell.Y);
        }

        /// <summary>Top left of a body's (or flesh's) three rows of frames on a body sheet.</summary>
        public Rectangle GetBodySource(int sheet, int number)
        {
            // Three rows of 20 cells; for example, sheet 2, number 1 gives (0, 120, 1000, 120).
            Point cell = bodycells[sheet];
            return new Rectangle(0, number * 3 * cell.Y, bodycolumns * cell.X, 3 * cell.Y);
        }

        /// <summary>Top left of a pair of legs' row of frames on a leg sheet.</summary>
        public Rectangle GetLegSource(int sheet, int number)
        {
            // Legs also have 8 frames a row; for example, sheet 1, number 2 gives (0, 64, 400,
            // 32).
            Point cell = legcells[sheet];
            return new Rectangle(0, number * cell.Y, headframes * cell.X, cell.Y);
        }
        #endregion

        #region Random Looks
        // each person type draws from three neighbouring looks of its own
        int PickLook(int type, int count)
        {
            // Type 7 with count 50 gives 35 to 37. Types are 5 apart and draw only 3, so
            // neighbouring types never share a look until the sum wraps past count. count must be
            // above 0.
            return (type * 5 + random.Next(3)) % count;
        }

        public int GetRandomHead(int type)
        {
            return PickLook(type, 50);
        }

        /// <summary>X: body sheet (0 or 1), Y: body number on it.</summary>
        public Vector2 GetRandomBody(int type)
        {
            // 102 looks, 51 per sheet; for example, look 60 gives sheet 1, number 9.
            int look = PickLook(type, 102);
            return new Vector2(look / 51, look % 51);
        }

        /// <summary>X: flesh sheet (0 or 1), Y: flesh number on it.</summary>
        public Vector2 GetRandomFlesh(int type)
        {
            // Using type + 1 moves the flesh picks 5 looks past the body picks of the same type.
            int look = PickLook(type + 1, 102);
            return new Vector2(look / 51, look % 51);
        }

        public int GetRandomLegs(int type)
        {
            return PickLook(type, 20);
        }
        #endregion
    }
}
