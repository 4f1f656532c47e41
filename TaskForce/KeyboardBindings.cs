/*
 * Stores a rebindable keyboard key for each action, turns those keys into short text labels, and
 * draws a label as a key-shaped button. Each binding follows one pattern: a private Keys field
 * holding its default, a property that reads and writes that field without checks, and a String
 * method. The String method takes the enum member name, upper-cases it and passes it through
 * FixNumberStrings. A label string can then go to KeyboardKeyDisplayedLength to learn the button's
 * drawn width, and to DisplayAsKeyboardKey to draw it; both choose the wide or narrow button by
 * the same test, label length above one. The only state is the bound keys themselves, and drawing
 * reads its fonts and button texture from Global.ScreenManager.
 */
using System;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    /// <summary>
    /// No binding is checked against the others, and several share a default key. SIMPLEPUNCH, X
    /// and MoveLeftP3FULL all start on A, and SIMPLEJUMP, A and PunchP4FULL all start on Space. The
    /// setters accept any Keys value, including one already used by another action.
    /// </summary>
    public class KeyboardBindings
    {
        /// <summary>
        /// A new instance starts from these field initializers. Setting the property replaces the
        /// value directly, and the next call to the matching String method reflects the change.
        /// </summary>
        private Keys simplePunch = Keys.A;
        public Keys SIMPLEPUNCH
        {
            get { return simplePunch; }
            set { simplePunch = value; }
        }
        /// <summary>
        /// Builds the label in three steps, and every String method in this class repeats them for
        /// its own field. Keys.ToString gives the enum member name, ToUpper normalises case, and
        /// FixNumberStrings shortens digit-row, modifier and OEM names. For the default A the
        /// result is simply "A".
        /// </summary>
        public string SIMPLEPUNCHString()
        {
            string value = simplePunch.ToString();
            // Upper-casing has to come before FixNumberStrings, because its checks compare against
            // names such as "RIGHTCONTROL", "D1" and the "OEM" prefix. The mixed-case name
            // "RightControl" would pass through unchanged.
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys simpleKick = Keys.F;
        public Keys SIMPLEKICK
        {
            get { return simpleKick; }
            set { simpleKick = value; }
        }
        public string SIMPLEKICKString()
        {
            string value = simpleKick.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys simpleSpecial = Keys.S;
        public Keys SIMPLESPECIAL
        {
            get { return simpleSpecial; }
            set { simpleSpecial = value; }
        }
        public string SIMPLESPECIALString()
        {
            string value = simpleSpecial.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// E and R are also the defaults of RTP2FULL and LTP2FULL further down, so those pairs
        /// start on the same keys.
        /// </summary>
        private Keys simpleSpecial2 = Keys.E;
        public Keys SIMPLESPECIAL2
        {
            get { return simpleSpecial2; }
            set { simpleSpecial2 = value; }
        }
        public string SIMPLESPECIAL2String()
        {
            string value = simpleSpecial2.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys simpleSpecial3 = Keys.R;
        public Keys SIMPLESPECIAL3
        {
            get { return simpleSpecial3; }
            set { simpleSpecial3 = value; }
        }
        public string SIMPLESPECIAL3String()
        {
            string value = simpleSpecial3.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// Space has no shortening rule, so SIMPLEJUMPString returns "SPACE". Five characters
        /// exceed the one-character limit, so it is drawn on the wide button.
        /// </summary>
        private Keys simpleJump = Keys.Space;
        public Keys SIMPLEJUMP
        {
            get { return simpleJump; }
            set { simpleJump = value; }
        }
        public string SIMPLEJUMPString()
        {
            string value = simpleJump.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// D is shared by default with B and MoveDownP3FULL. Its label stays "D" because
        /// FixNumberStrings only renames whole strings of D followed by a digit.
        /// </summary>
        private Keys simpleGrab = Keys.D;
        public Keys SIMPLEGRAB
        {
            get { return simpleGrab; }
            set { simpleGrab = value; }
        }
        public string SIMPLEGRABString()
        {
            string value = simpleGrab.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// H is also the default of JumpP3FULL.
        /// </summary>
        private Keys heal = Keys.H;
        public Keys HEAL
        {
            get { return heal; }
            set { heal = value; }
        }
        public string HEALString()
        {
            string value = heal.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// W is also the default of Y and GrabP2FULL.
        /// </summary>
        private Keys roll = Keys.W;
        public Keys ROLL
        {
            get { return roll; }
            set { roll = value; }
        }
        public string ROLLString()
        {
            string value = roll.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// G is also the default of KickP3FULL.
        /// </summary>
        private Keys defend = Keys.G;
        public Keys DEFEND
        {
            get { return defend; }
            set { defend = value; }
        }
        public string DEFENDString()
        {
            string value = defend.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// The four arrow-key defaults give the labels "UP", "DOWN", "LEFT" and "RIGHT". Each is
        /// longer than one character, so each is drawn on the wide, 90-pixel button.
        /// </summary>
        private Keys moveup = Keys.Up;
        public Keys MoveUp
        {
            get { return moveup; }
            set { moveup = value; }
        }
        public string MoveUpString()
        {
            string value = moveup.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys movedown = Keys.Down;
        public Keys MoveDown
        {
            get { return movedown; }
            set { movedown = value; }
        }
        public string MoveDownString()
        {
            string value = movedown.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveleft = Keys.Left;
        public Keys MoveLeft
        {
            get { return moveleft; }
            set { moveleft = value; }
        }
        public string MoveLeftString()
        {
            string value = moveleft.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveright = Keys.Right;
        public Keys MoveRight
        {
            get { return moveright; }
            set { moveright = value; }
        }
        public string MoveRightString()
        {
            string value = moveright.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// EscapeRight and EscapeLeft default to the single letters P and O, which are drawn on the
        /// narrow, 40-pixel button.
        /// </summary>
        private Keys escaperight = Keys.P;
        public Keys EscapeRight
        {
            get { return escaperight; }
            set { escaperight = value; }
        }
        public string EscapeRightString()
        {
            string value = escaperight.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys escapeleft = Keys.O;
        public Keys EscapeLeft
        {
            get { return escapeleft; }
            set { escapeleft = value; }
        }
        public string EscapeLeftString()
        {
            string value = escapeleft.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// The bindings from X through LB repeat the same pattern. Their defaults overlap with
        /// earlier actions: X with SIMPLEPUNCH on A, Y with ROLL on W, A with SIMPLEJUMP on Space,
        /// and B with SIMPLEGRAB on D.
        /// </summary>
        private Keys x = Keys.A;
        public Keys X
        {
            get { return x; }
            set { x = value; }
        }
        public string XString()
        {
            string value = x.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys y = Keys.W;
        public Keys Y
        {
            get { return y; }
            set { y = value; }
        }
        public string YString()
        {
            string value = y.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys a = Keys.Space;
        public Keys A
        {
            get { return a; }
            set { a = value; }
        }
        public string AString()
        {
            string value = a.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys b = Keys.D;
        public Keys B
        {
            get { return b; }
            set { b = value; }
        }
        public string BString()
        {
            string value = b.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// RightShift upper-cases to "RIGHTSHIFT", which FixNumberStrings shortens to "SHFT". That
        /// is a four-character label drawn on the wide button.
        /// </summary>
        private Keys rt = Keys.RightShift;
        public Keys RT
        {
            get { return rt; }
            set { rt = value; }
        }
        public string RTString()
        {
            string value = rt.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// RightControl upper-cases to "RIGHTCONTROL" and then becomes "CTRL".
        /// </summary>
        private Keys lt = Keys.RightControl;
        public Keys LT
        {
            get { return lt; }
            set { lt = value; }
        }
        public string LTString()
        {
            string value = lt.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rb = Keys.X;
        public Keys RB
        {
            get { return rb; }
            set { rb = value; }
        }
        public string RBString()
        {
            string value = rb.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys lb = Keys.Z;
        public Keys LB
        {
            get { return lb; }
            set { lb = value; }
        }
        public string LBString()
        {
            string value = lb.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys iconbutton = Keys.I;
        public Keys IconButton
        {
            get { return iconbutton; }
            set { iconbutton = value; }
        }
        public string IconButtonString()
        {
            string value = iconbutton.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// The P1FULL group begins with function keys F1 to F11. None equals a digit-row name or
        /// starts with OEM, so they pass FixNumberStrings unchanged. F1 yields the two-character
        /// label "F1" and a wide button.
        /// </summary>
        private Keys moveRightP1FULL = Keys.F1;
        public Keys MoveRightP1FULL
        {
            get { return moveRightP1FULL; }
            set { moveRightP1FULL = value; }
        }
        public string MoveRightP1FULLString()
        {
            string value = moveRightP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveLeftP1FULL = Keys.F2;
        public Keys MoveLeftP1FULL
        {
            get { return moveLeftP1FULL; }
            set { moveLeftP1FULL = value; }
        }
        public string MoveLeftP1FULLString()
        {
            string value = moveLeftP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveUpP1FULL = Keys.F3;
        public Keys MoveUpP1FULL
        {
            get { return moveUpP1FULL; }
            set { moveUpP1FULL = value; }
        }
        public string MoveUpP1FULLString()
        {
            string value = moveUpP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveDownP1FULL = Keys.F4;
        public Keys MoveDownP1FULL
        {
            get { return moveDownP1FULL; }
            set { moveDownP1FULL = value; }
        }
        public string MoveDownP1FULLString()
        {
            string value = moveDownP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys punchP1FULL = Keys.F5;
        public Keys PunchP1FULL
        {
            get { return punchP1FULL; }
            set { punchP1FULL = value; }
        }
        public string PunchP1FULLString()
        {
            string value = punchP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys kickP1FULL = Keys.F6;
        public Keys KickP1FULL
        {
            get { return kickP1FULL; }
            set { kickP1FULL = value; }
        }
        public string KickP1FULLString()
        {
            string value = kickP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys jumpP1FULL = Keys.F7;
        public Keys JumpP1FULL
        {
            get { return jumpP1FULL; }
            set { jumpP1FULL = value; }
        }
        public string JumpP1FULLString()
        {
            // Reads through the JumpP1FULL property instead of the field. The getter returns
            // jumpP1FULL unchanged, so the label is the same as reading the field directly.
            string value = JumpP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        
        }

        private Keys grabP1FULL = Keys.F8;
        public Keys GrabP1FULL
        {
            get { return grabP1FULL; }
            set { grabP1FULL = value; }
        }
        public string GrabP1FULLString()
        {
            string value = grabP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rTP1FULL = Keys.F9;
        public Keys RTP1FULL
        {
            get { return rTP1FULL; }
            set { rTP1FULL = value; }
        }
        public string RTP1FULLString()
        {
            string value = rTP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys lTP1FULL = Keys.F10;
        public Keys LTP1FULL
        {
            get { return lTP1FULL; }
            set { lTP1FULL = value; }
        }
        public string LTP1FULLString()
        {
            string value = lTP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rBP1FULL = Keys.F11;
        public Keys RBP1FULL
        {
            get { return rBP1FULL; }
            set { rBP1FULL = value; }
        }
        public string RBP1FULLString()
        {
            string value = rBP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }
        
        /// <summary>
        /// D1 upper-cases to "D1", which FixNumberStrings maps to "1". This binding therefore
        /// labels as a single digit and draws on the narrow button, although the enum name has two
        /// characters.
        /// </summary>
        private Keys lBP1FULL = Keys.D1;
        public Keys LBP1FULL
        {
            get { return lBP1FULL; }
            set { lBP1FULL = value; }
        }
        public string LBP1FULLString()
        {
            string value = lBP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// D2 and D3 likewise become the one-character labels "2" and "3".
        /// </summary>
        private Keys rOLLRP1FULL = Keys.D2;
        public Keys ROLLRP1FULL
        {
            get { return rOLLRP1FULL; }
            set { rOLLRP1FULL = value; }
        }
        public string ROLLRP1FULLString()
        {
            string value = rOLLRP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rOLLLP1FULL = Keys.D3;
        public Keys ROLLLP1FULL
        {
            get { return rOLLLP1FULL; }
            set { rOLLLP1FULL = value; }
        }
        public string ROLLLP1FULLString()
        {
            string value = rOLLLP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys sTICKBUTTONP1FULL = Keys.D4;
        public Keys STICKBUTTONP1FULL
        {
            get { return sTICKBUTTONP1FULL; }
            set { sTICKBUTTONP1FULL = value; }
        }
        public string STICKBUTTONP1FULLString()
        {
            string value = sTICKBUTTONP1FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// The P2FULL group continues along the digit row from D5 to D0, then moves on to letters Q
        /// through O. KickP2FULL's D0 becomes "0".
        /// </summary>
        private Keys moveRightP2FULL = Keys.D5;
        public Keys MoveRightP2FULL
        {
            get { return moveRightP2FULL; }
            set { moveRightP2FULL = value; }
        }
        public string MoveRightP2FULLString()
        {
            string value = moveRightP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveLeftP2FULL = Keys.D6;
        public Keys MoveLeftP2FULL
        {
            get { return moveLeftP2FULL; }
            set { moveLeftP2FULL = value; }
        }
        public string MoveLeftP2FULLString()
        {
            string value = moveLeftP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveUpP2FULL = Keys.D7;
        public Keys MoveUpP2FULL
        {
            get { return moveUpP2FULL; }
            set { moveUpP2FULL = value; }
        }
        public string MoveUpP2FULLString()
        {
            string value = moveUpP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveDownP2FULL = Keys.D8;
        public Keys MoveDownP2FULL
        {
            get { return moveDownP2FULL; }
            set { moveDownP2FULL = value; }
        }
        public string MoveDownP2FULLString()
        {
            string value = moveDownP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys punchP2FULL = Keys.D9;
        public Keys PunchP2FULL
        {
            get { return punchP2FULL; }
            set { punchP2FULL = value; }
        }
        public string PunchP2FULLString()
        {
            string value = punchP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys kickP2FULL = Keys.D0;
        public Keys KickP2FULL
        {
            get { return kickP2FULL; }
            set { kickP2FULL = value; }
        }
        public string KickP2FULLString()
        {
            string value = kickP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys jumpP2FULL = Keys.Q;
        public Keys JumpP2FULL
        {
            get { return jumpP2FULL; }
            set { jumpP2FULL = value; }
        }
        public string JumpP2FULLString()
        {
            // Like JumpP1FULLString, this reads the property, whose getter returns the field as
            // stored.
            string value = JumpP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys grabP2FULL = Keys.W;
        public Keys GrabP2FULL
        {
            get { return grabP2FULL; }
            set { grabP2FULL = value; }
        }
        public string GrabP2FULLString()
        {
            string value = grabP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rTP2FULL = Keys.E;
        public Keys RTP2FULL
        {
            get { return rTP2FULL; }
            set { rTP2FULL = value; }
        }
        public string RTP2FULLString()
        {
            string value = rTP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys lTP2FULL = Keys.R;
        public Keys LTP2FULL
        {
            get { return lTP2FULL; }
            set { lTP2FULL = value; }
        }
        public string LTP2FULLString()
        {
            string value = lTP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rBP2FULL = Keys.T;
        public Keys RBP2FULL
        {
            get { return rBP2FULL; }
            set { rBP2FULL = value; }
        }
        public string RBP2FULLString()
        {
            string value = rBP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys lBP2FULL = Keys.Y;
        public Keys LBP2FULL
        {
            get { return lBP2FULL; }
            set { lBP2FULL = value; }
        }
        public string LBP2FULLString()
        {
            string value = lBP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rOLLRP2FULL = Keys.U;
        public Keys ROLLRP2FULL
        {
            get { return rOLLRP2FULL; }
            set { rOLLRP2FULL = value; }
        }
        public string ROLLRP2FULLString()
        {
            string value = rOLLRP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rOLLLP2FULL = Keys.I;
        public Keys ROLLLP2FULL
        {
            get { return rOLLLP2FULL; }
            set { rOLLLP2FULL = value; }
        }
        public string ROLLLP2FULLString()
        {
            string value = rOLLLP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys sTICKBUTTONP2FULL = Keys.O;
        public Keys STICKBUTTONP2FULL
        {
            get { return sTICKBUTTONP2FULL; }
            set { sTICKBUTTONP2FULL = value; }
        }
        public string STICKBUTTONP2FULLString()
        {
            string value = sTICKBUTTONP2FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }
        

        /// <summary>
        /// The P3FULL group uses single letters only, so every one of its default labels is one
        /// character and draws on the narrow button.
        /// </summary>
        private Keys moveRightP3FULL = Keys.P;
        public Keys MoveRightP3FULL
        {
            get { return moveRightP3FULL; }
            set { moveRightP3FULL = value; }
        }
        public string MoveRightP3FULLString()
        {
            string value = moveRightP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveLeftP3FULL = Keys.A;
        public Keys MoveLeftP3FULL
        {
            get { return moveLeftP3FULL; }
            set { moveLeftP3FULL = value; }
        }
        public string MoveLeftP3FULLString()
        {
            string value = moveLeftP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveUpP3FULL = Keys.S;
        public Keys MoveUpP3FULL
        {
            get { return moveUpP3FULL; }
            set { moveUpP3FULL = value; }
        }
        public string MoveUpP3FULLString()
        {
            string value = moveUpP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// Keys.D gives "D". It matches none of the "D0" to "D9" checks, because those compare
        /// whole strings, so it stays "D".
        /// </summary>
        private Keys moveDownP3FULL = Keys.D;
        public Keys MoveDownP3FULL
        {
            get { return moveDownP3FULL; }
            set { moveDownP3FULL = value; }
        }
        public string MoveDownP3FULLString()
        {
            string value = moveDownP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys punchP3FULL = Keys.F;
        public Keys PunchP3FULL
        {
            get { return punchP3FULL; }
            set { punchP3FULL = value; }
        }
        public string PunchP3FULLString()
        {
            string value = punchP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys kickP3FULL = Keys.G;
        public Keys KickP3FULL
        {
            get { return kickP3FULL; }
            set { kickP3FULL = value; }
        }
        public string KickP3FULLString()
        {
            string value = kickP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys jumpP3FULL = Keys.H;
        public Keys JumpP3FULL
        {
            get { return jumpP3FULL; }
            set { jumpP3FULL = value; }
        }
        public string JumpP3FULLString()
        {
            // Reads the JumpP3FULL property rather than the field, which gives the same value.
            string value = JumpP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys grabP3FULL = Keys.J;
        public Keys GrabP3FULL
        {
            get { return grabP3FULL; }
            set { grabP3FULL = value; }
        }
        public string GrabP3FULLString()
        {
            string value = grabP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rTP3FULL = Keys.K;
        public Keys RTP3FULL
        {
            get { return rTP3FULL; }
            set { rTP3FULL = value; }
        }
        public string RTP3FULLString()
        {
            string value = rTP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys lTP3FULL = Keys.L;
        public Keys LTP3FULL
        {
            get { return lTP3FULL; }
            set { lTP3FULL = value; }
        }
        public string LTP3FULLString()
        {
            string value = lTP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rBP3FULL = Keys.Z;
        public Keys RBP3FULL
        {
            get { return rBP3FULL; }
            set { rBP3FULL = value; }
        }
        public string RBP3FULLString()
        {
            string value = rBP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys lBP3FULL = Keys.X;
        public Keys LBP3FULL
        {
            get { return lBP3FULL; }
            set { lBP3FULL = value; }
        }
        public string LBP3FULLString()
        {
            string value = lBP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rOLLRP3FULL = Keys.C;
        public Keys ROLLRP3FULL
        {
            get { return rOLLRP3FULL; }
            set { rOLLRP3FULL = value; }
        }
        public string ROLLRP3FULLString()
        {
            string value = rOLLRP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rOLLLP3FULL = Keys.V;
        public Keys ROLLLP3FULL
        {
            get { return rOLLLP3FULL; }
            set { rOLLLP3FULL = value; }
        }
        public string ROLLLP3FULLString()
        {
            string value = rOLLLP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys sTICKBUTTONP3FULL = Keys.B;
        public Keys STICKBUTTONP3FULL
        {
            get { return sTICKBUTTONP3FULL; }
            set { sTICKBUTTONP3FULL = value; }
        }
        public string STICKBUTTONP3FULLString()
        {
            string value = sTICKBUTTONP3FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// The P4FULL group starts with N and M, then uses punctuation keys that go through the OEM
        /// rule.
        /// </summary>
        private Keys moveRightP4FULL = Keys.N;
        public Keys MoveRightP4FULL
        {
            get { return moveRightP4FULL; }
            set { moveRightP4FULL = value; }
        }
        public string MoveRightP4FULLString()
        {
            string value = moveRightP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys moveLeftP4FULL = Keys.M;
        public Keys MoveLeftP4FULL
        {
            get { return moveLeftP4FULL; }
            set { moveLeftP4FULL = value; }
        }
        public string MoveLeftP4FULLString()
        {
            string value = moveLeftP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// OemComma upper-cases to "OEMCOMMA". The OEM prefix is stripped, leaving "COMMA", a wide
        /// label.
        /// </summary>
        private Keys moveUpP4FULL = Keys.OemComma;
        public Keys MoveUpP4FULL
        {
            get { return moveUpP4FULL; }
            set { moveUpP4FULL = value; }
        }
        public string MoveUpP4FULLString()
        {
            string value = moveUpP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// OemPeriod becomes "PERIOD" in the same way.
        /// </summary>
        private Keys moveDownP4FULL = Keys.OemPeriod;
        public Keys MoveDownP4FULL
        {
            get { return moveDownP4FULL; }
            set { moveDownP4FULL = value; }
        }
        public string MoveDownP4FULLString()
        {
            string value = moveDownP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// Space is also the default of SIMPLEJUMP and A, and labels as "SPACE".
        /// </summary>
        private Keys punchP4FULL = Keys.Space;
        public Keys PunchP4FULL
        {
            get { return punchP4FULL; }
            set { punchP4FULL = value; }
        }
        public string PunchP4FULLString()
        {
            string value = punchP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// The arrow keys bound here, Up, Down, Left and Right, are also the defaults of MoveUp,
        /// MoveDown, MoveLeft and MoveRight.
        /// </summary>
        private Keys kickP4FULL = Keys.Up;
        public Keys KickP4FULL
        {
            get { return kickP4FULL; }
            set { kickP4FULL = value; }
        }
        public string KickP4FULLString()
        {
            string value = kickP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys jumpP4FULL = Keys.Down;
        public Keys JumpP4FULL
        {
            get { return jumpP4FULL; }
            set { jumpP4FULL = value; }
        }
        public string JumpP4FULLString()
        {
            // Reads the JumpP4FULL property rather than the field, which gives the same value.
            string value = JumpP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys grabP4FULL = Keys.Left;
        public Keys GrabP4FULL
        {
            get { return grabP4FULL; }
            set { grabP4FULL = value; }
        }
        public string GrabP4FULLString()
        {
            string value = grabP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rTP4FULL = Keys.Right;
        public Keys RTP4FULL
        {
            get { return rTP4FULL; }
            set { rTP4FULL = value; }
        }
        public string RTP4FULLString()
        {
            string value = rTP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// OemMinus becomes "MINUS", and OemPlus below becomes "PLUS".
        /// </summary>
        private Keys lTP4FULL = Keys.OemMinus;
        public Keys LTP4FULL
        {
            get { return lTP4FULL; }
            set { lTP4FULL = value; }
        }
        public string LTP4FULLString()
        {
            string value = lTP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        private Keys rBP4FULL = Keys.OemPlus;
        public Keys RBP4FULL
        {
            get { return rBP4FULL; }
            set { rBP4FULL = value; }
        }
        public string RBP4FULLString()
        {
            string value = rBP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// OemOpenBrackets becomes "OPENBRACKETS". The button stays 90 pixels wide whatever the
        /// label's length, because width depends only on length being above one.
        /// </summary>
        private Keys lBP4FULL = Keys.OemOpenBrackets;
        public Keys LBP4FULL
        {
            get { return lBP4FULL; }
            set { lBP4FULL = value; }
        }
        public string LBP4FULLString()
        {
            string value = lBP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// OemCloseBrackets becomes "CLOSEBRACKETS".
        /// </summary>
        private Keys rOLLRP4FULL = Keys.OemCloseBrackets;
        public Keys ROLLRP4FULL
        {
            get { return rOLLRP4FULL; }
            set { rOLLRP4FULL = value; }
        }
        public string ROLLRP4FULLString()
        {
            string value = rOLLRP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// OemBackslash becomes "BACKSLASH".
        /// </summary>
        private Keys rOLLLP4FULL = Keys.OemBackslash;
        public Keys ROLLLP4FULL
        {
            get { return rOLLLP4FULL; }
            set { rOLLLP4FULL = value; }
        }
        public string ROLLLP4FULLString()
        {
            string value = rOLLLP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }

        /// <summary>
        /// OemQuestion becomes "QUESTION".
        /// </summary>
        private Keys sTICKBUTTONP4FULL = Keys.OemQuestion;
        public Keys STICKBUTTONP4FULL
        {
            get { return sTICKBUTTONP4FULL; }
            set { sTICKBUTTONP4FULL = value; }
        }
        public string STICKBUTTONP4FULLString()
        {
            string value = sTICKBUTTONP4FULL.ToString();
            value = value.ToUpper();
            value = FixNumberStrings(value);
            return value;
        }
        

        /// <summary>
        /// Maps upper-cased Keys names to shorter labels. Each test is a separate if, not else-if,
        /// so every check runs on the value left by the one before. No replacement matches a later
        /// test: "1" is not a digit-row name, and "CTRL" and "SHFT" do not start with OEM. Input
        /// that matches nothing, such as "SPACE" or "F5", comes back as it went in. The callers
        /// shown all pass a Keys.ToString result, so the argument is never null there.
        /// </summary>
        private string FixNumberStrings(string val)
        {
            string value = val;
            // These are whole-string equality tests, so only the digit-row names D0 to D9 are
            // renamed. The letter key "D" and function keys such as "F1" are untouched.
            if (value == "D1")
                value = "1";
            if (value == "D2")
                value = "2";
            if (value == "D3")
                value = "3";
            if (value == "D4")
                value = "4";
            if (value == "D5")
                value = "5";
            if (value == "D6")
                value = "6";
            if (value == "D7")
                value = "7";
            if (value == "D8")
                value = "8";
            if (value == "D9")
                value = "9";
            if (value == "D0")
                value = "0";

            // Left and right variants of a modifier collapse to the same label, so the text cannot
            // tell LeftControl from RightControl. The defaults in this class bind only the
            // right-hand ones: LT to RightControl and RT to RightShift.
            if (value == "RIGHTCONTROL")
                value = "CTRL";
            if (value == "LEFTCONTROL")
                value = "CTRL";
            if (value == "RIGHTSHIFT")
                value = "SHFT";
            if (value == "LEFTSHIFT")
                value = "SHFT";
            // Strips the three-character prefix from any name starting with OEM, so "OEMPERIOD"
            // becomes "PERIOD" and "OEMBACKSLASH" becomes "BACKSLASH". This check runs on the
            // value left by the earlier tests, none of which produce a string starting with OEM.
            if (value.StartsWith("OEM"))
                value = value.Substring(3);

            return value;
        }

        /// <summary>
        /// Returns the drawn width of the button DisplayAsKeyboardKey uses for this label, so a
        /// caller can lay out whatever follows it. The wide source region is 45 pixels drawn at
        /// scale 2.0, giving 90, and the narrow one is 20 pixels, giving 40. For example, "SHFT"
        /// gives 90, "1" gives 40, and an empty string also gives 40. A null argument throws on
        /// Length.
        /// </summary>
        public int KeyboardKeyDisplayedLength(string keystring)
        {
            // This must stay the same test as the branch in DisplayAsKeyboardKey. Otherwise the
            // reported width and the drawn button would disagree.
            if (keystring.Length > 1)
                return 90;
            return 40;
        }

        /// <summary>
        /// Draws one label as a button with its top-left at UpperLeftCorner. Both the white button
        /// tint and the black text colour are multiplied by alphapercent, so 1 keeps the colours as
        /// given and 0 scales every channel, alpha included, to zero. UpperLeftCorner is a Vector2
        /// struct passed by value, so the centring offsets added below change only the local copy
        /// and leave the caller's position as it was.
        /// </summary>
        public void DisplayAsKeyboardKey(string keystring, Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch, Microsoft.Xna.Framework.Vector2 UpperLeftCorner, float alphapercent)
        {
            // The label is first measured in the regular font, which the single-character branch
            // draws with. The wide branch measures again with SmallFont, because centring must use
            // the size of the text actually drawn. MeasureString returns floats, and casting to
            // int drops the fraction.
            int titleMeasureX = (int)Global.ScreenManager.Font.MeasureString(keystring).X;
            int titleMeasureY = (int)Global.ScreenManager.Font.MeasureString(keystring).Y;
            // Uses the same test as KeyboardKeyDisplayedLength, so the width that method reports
            // matches the button drawn here.
            if (keystring.Length > 1)
            {
                titleMeasureX = (int)Global.ScreenManager.SmallFont.MeasureString(keystring).X;
                titleMeasureY = (int)Global.ScreenManager.SmallFont.MeasureString(keystring).Y;

                //Draw the button
                spriteBatch.Draw(
                    Global.ScreenManager.ButtonSheet,
                    UpperLeftCorner,
                    new Microsoft.Xna.Framework.Rectangle(40, 60, 45, 16),
                    Microsoft.Xna.Framework.Color.White * alphapercent,
                    0,
                    new Microsoft.Xna.Framework.Vector2(),
                    2.0f,
                    Microsoft.Xna.Framework.Graphics.SpriteEffects.None,
                    0);
                // Centres the text on the button. The 45 by 16 region is drawn at scale 2.0, so
                // the button is 90 by 32 and its centre lies 45 right and 16 down from the corner.
                // Subtracting half the text size puts the middle of the text there. Text measuring
                // 50 by 20 starts 20 right and 6 down. The halving is integer division, so a text
                // 51 wide also starts 20 right.
                UpperLeftCorner.X += 45 - titleMeasureX / 2;
                UpperLeftCorner.Y += 16 - titleMeasureY / 2;
                // The label is drawn after the button, so it lands on top whenever the batch draws
                // in call order. It uses SmallFont, the same font just measured above.
                spriteBatch.DrawString(
                    Global.ScreenManager.SmallFont,
                    keystring,
                    UpperLeftCorner,
                    Microsoft.Xna.Framework.Color.Black * alphapercent);

            }
            else
            {
                //Draw the button
                spriteBatch.Draw(
                    Global.ScreenManager.ButtonSheet,
                    UpperLeftCorner,
                    new Microsoft.Xna.Framework.Rectangle(20, 60, 20, 16),
                    Microsoft.Xna.Framework.Color.White * alphapercent,
                    0,
                    new Microsoft.Xna.Framework.Vector2(),
                    2.0f,
                    Microsoft.Xna.Framework.Graphics.SpriteEffects.None,
                    0);
                // The narrow case uses the 20 by 16 region, which is 40 by 32 on screen, so its
                // centre is 20 right and 16 down from the corner. A single letter measuring 14 by
                // 24 in the regular font starts 13 right and 4 down.
                UpperLeftCorner.X += 20 - titleMeasureX / 2;
                UpperLeftCorner.Y += 16 - titleMeasureY / 2;
                // Drawn with the regular font, whose measurement from the first two lines of the
                // method is the one used for this branch's centring.
                spriteBatch.DrawString(
                    Global.ScreenManager.Font,
                    keystring,
                    UpperLeftCorner,
                    Microsoft.Xna.Framework.Color.Black * alphapercent);
            }
        }

    }
}
