#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace TaskForce
{
    /// <summary>
    /// The look of one four-panel person: which head, flesh, body and legs it wears (sheet and number on
    /// the ScreenManager's head, body and leg sheets), their colours and the sizes of its size class.
    /// The frames themselves come from Global.AnimationManager; PersonAnimationPlayer plays them.
    /// </summary>
    internal class PersonAnimation
    {
        #region Fields
        Person person;
        int size;

        // top left of the head, flesh, body and legs chosen, on their sheets
        public Vector2 headtopleft;
        public Vector2 fleshtopleft;
        public Vector2 bodytopleft;
        public Vector2 legtopleft;
        public Vector2 headtopleftTheyLive;
        public Vector2 bodytopleftTheyLive;

        int headsheetnumber, headnumber;
        int fleshsheetnumber, fleshnumber;
        int bodysheetnumber, bodynumber;
        int legsheetnumber, legnumber;

        Color headcolor, fleshcolor, bodycolor, legcolor;
        Color bodycolor2, legcolor2;
        Vector2 headdrawoffset = Vector2.Zero;
        bool drawflesh = true;

        Texture2D shadowtexture;
        float[] animationspeedvariation;
        #endregion

        #region Properties
        public Person Person
        {
            get { return person; }
        }

        /// <summary>The size class, a row of AnimationManager.FourPanelTypeFramework.</summary>
        public int Size
        {
            get { return size; }
        }

        public int FrameWidth
        {
            get { return Global.AnimationManager.FourPanelTypeFramework[size][0]; }
        }

        public int FrameHeight
        {
            get { return Global.AnimationManager.FourPanelTypeFramework[size][1]; }
        }

        public Vector2 HeadSize
        {
            get { return TypeVector(2); }
        }

        public Vector2 BodySize
        {
            get { return TypeVector(4); }
        }

        public Vector2 LegSize
        {
            get { return TypeVector(6); }
        }

        public float SizeFactorX
        {
            // The row stores percent: 150 gives 1.5.
            get { return Global.AnimationManager.FourPanelTypeFramework[size][8] / 100f; }
        }

        public float SizeFactorY
        {
            get { return Global.AnimationManager.FourPanelTypeFramework[size][9] / 100f; }
        }

        public Vector2 HeadDrawOffset
        {
            get { return headdrawoffset; }
            set { headdrawoffset = value; }
        }

        public int HeadSheetNumber
        {
            get { return headsheetnumber; }
        }

        public int HeadNumber
        {
            get { return headnumber; }
            set { headnumber = value; }
        }

        public int FleshSheetNumber
        {
            get { return fleshsheetnumber; }
        }

        public int BodySheetNumber
        {
            get { return bodysheetnumber; }
            set { bodysheetnumber = value; }
        }

        public int BodyNumber
        {
            get { return bodynumber; }
            set { bodynumber = value; }
        }

        public int LegSheetNumber
        {
            get { return legsheetnumber; }
        }

        /// <summary>They Live vision has no head sheet of its own: the alien face is the first head of the same sheet.</summary>
        public int HeadSheetNumberTheyLive
        {
            get { return headsheetnumber; }
        }

        /// <summary>The huge body and leg sheets have a They Live twin (bodysheethuge_tlm, legsheethuge_tlm).</summary>
        public int BodySheetNumberTheyLive
        {
            // Only body sheet 2 has a twin (sheet 4); other sheets are used as they are.
            get { return bodysheetnumber == 2 ? 4 : bodysheetnumber; }
        }

        public int LegSheetNumberTheyLive
        {
            // Only leg sheet 1 has a twin (sheet 2).
            get { return legsheetnumber == 1 ? 2 : legsheetnumber; }
        }

        public Color HeadColor
        {
            get { return headcolor; }
            set { headcolor = value; }
        }

        public Color FleshColor
        {
            get { return fleshcolor; }
        }

        public Color BodyColor
        {
            get { return bodycolor; }
        }

        public Color LegColor
        {
            get { return legcolor; }
        }

        /// <summary>Body and leg colours in They Live vision.</summary>
        public Color BodyColor2
        {
            get { return bodycolor2; }
            set { bodycolor2 = value; }
        }

        public Color LegColor2
        {
            get { return legcolor2; }
            set { legcolor2 = value; }
        }

        public bool DrawFlesh
        {
            get { return drawflesh; }
            set { drawflesh = value; }
        }

        public Texture2D ShadowTexture
        {
            get { return shadowtexture; }
        }

        public Rectangle ShadowSource
        {
            // With a null shadow texture this throws a NullReferenceException.
            get { return shadowtexture.Bounds; }
        }

        /// <summary>The shadow is drawn at zoom / ShadowSize.</summary>
        public float ShadowSize
        {
            // The row stores tenths: 25 gives 2.5, so the shadow is drawn at zoom / 2.5.
            get { return Global.AnimationManager.FourPanelTypeFramework[size][10] / 10f; }
        }

        /// <summary>Multiplies the frame time of each animation for this person only.</summary>
        public float[] AnimationSpeedVariation
        {
            // This is the array itself, so changes made through it change this person's speeds.
            get { return animationspeedvariation; }
        }

        /// <summary>The frames of the frame tool's test animation.</summary>
        public int[] TestFrames
        {
            // This array belongs to the AnimationManager and is shared by every person.
            get { return Global.AnimationManager.AnimationFrameArray[AnimationManager.TestAnimation]; }
        }
        #endregion

        #region Initialization
        public PersonAnimation(int size, int headsheet, int head, Color headcolor, int fleshsheet, int flesh, Color fleshcolor,
            int bodysheet, int body, Color bodycolor, int legsheet, int legs, Color legcolor, Texture2D shadow, Person person)
        {
            this.size = size;
            this.person = person;
            headsheetnumber = headsheet;
            headnumber = head;
            fleshsheetnumber = fleshsheet;
            fleshnumber = flesh;
            bodysheetnumber = bodysheet;
            bodynumber = body;
            legsheetnumber = legsheet;
            legnumber = legs;
            this.headcolor = headcolor;
            this.fleshcolor = fleshcolor;
            this.bodycolor = bodycolor;
            this.legcolor = legcolor;
            // They Live colours start as the normal ones, so both visions look alike until
            // BodyColor2 or LegColor2 is set.
            bodycolor2 = bodycolor;
            legcolor2 = legcolor;
            shadowtexture = shadow;

            // One factor per person animation; 1.0 leaves that animation's frame time unchanged,
            // so 1.5 would make it play at two thirds of the speed.
            animationspeedvariation = new float[AnimationManager.PersonAnimationCount];
            for (int i = 0; i < animationspeedvariation.Length; i++)
                animationspeedvariation[i] = 1.0f;

            // The top-left fields are read only here, so they must be filled after every sheet and
            // number above is set.
            UpdateFrames();
        }

        /// <summary>
        /// The earlier form, with a texture for each part; the players draw every part from the
        /// ScreenManager's sheets, so only the colours are kept (first head, flesh, body and legs).
        /// </summary>
        public PersonAnimation(int size, Texture2D head, Color headcolor, Texture2D flesh, Color fleshcolor,
            Texture2D body, Color bodycolor, Texture2D legs, Color legcolor, float frametime, Texture2D shadow, Person person)
            : this(size, 0, 0, headcolor, 0, 0, fleshcolor, 0, 0, bodycolor, 0, 0, legcolor, shadow, person)
        {
        }

        /// <summary>
        /// Finds the chosen parts on their sheets again, after a head, body or sheet number was changed.
        /// </summary>
        public void UpdateFrames()
        {
            AnimationManager manager = Global.AnimationManager;
            // The number setters do not call this, so after changing HeadNumber, BodySheetNumber
            // or BodyNumber the caller must call UpdateFrames again.
            headtopleft = TopLeft(manager.GetHeadSource(headsheetnumber, headnumber));
            // Flesh is looked up on the body sheets, so fleshsheetnumber and fleshnumber count
            // body sheets and bodies.
            fleshtopleft = TopLeft(manager.GetBodySource(fleshsheetnumber, fleshnumber));
            bodytopleft = TopLeft(manager.GetBodySource(bodysheetnumber, bodynumber));
            legtopleft = TopLeft(manager.GetLegSource(legsheetnumber, legnumber));
            // They Live vision always shows head 0 of the person's own head sheet, whatever head
            // number is chosen.
            headtopleftTheyLive = TopLeft(manager.GetHeadSource(HeadSheetNumberTheyLive, 0));
            // The They Live body keeps the chosen body number, but on the twin sheet that
            // BodySheetNumberTheyLive picks.
            bodytopleftTheyLive = TopLeft(manager.GetBodySource(BodySheetNumberTheyLive, bodynumber));
        }
        #endregion

        #region Helpers
        static Vector2 TopLeft(Rectangle source)
        {
            return new Vector2(source.X, source.Y);
        }

        Vector2 TypeVector(int column)
        {
            // A type row holds frame width and height in 0 and 1, then head, body and leg width
            // and height in column pairs 2-3, 4-5 and 6-7, so size must be a valid row index.
            int[] type = Global.AnimationManager.FourPanelTypeFramework[size];
            return new Vector2(type[column], type[column + 1]);
        }
        #endregion
    }
}
