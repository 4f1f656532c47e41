namespace TaskForce
{
    public partial class Global
    {
        #region Move list

        /// <summary>
        /// The moves every fighter has, as the how to play screens name them: name, second line,
        /// three button icons (A, B, X, Y, RT, LT, "+" together, "," in sequence) and two lines of notes.
        /// </summary>
        static readonly string[,] basicmoves =
        {
            { "PUNCH", "", "X", "", "", "", "" },
            { "KICK", "", "Y", "", "", "", "" },
            { "JUMP", "", "A", "", "", "", "" },
            { "JUMP KICK", "", "A", ",", "A", "", "" },
            { "GRAB", "", "B", "", "", "GRAB ENEMIES, PICK UP WEAPONS", "OR INTERACT WITH OBJECTS" },
            { "GRAB ATTACK", "", "B", ",", "X", "", "" },
            { "LIFT ENEMY OVERHEAD", "", "B", ",", "RT", "", "" },
            { "SPECIAL 1", "", "RT", "+", "X", "DRAINS SPECIAL ENERGY", "" },
            { "SPECIAL 2", "", "RT", "+", "B", "DRAINS SPECIAL ENERGY", "" },
        };

        /// <summary>
        /// Fills movelist with the controller buttons.
        /// </summary>
        public static void InitMoveList()
        {
            BuildMoveList(false);
        }

        /// <summary>
        /// Fills movelist with the keyboard keys: the special key ("SSP1") stands for RT.
        /// </summary>
        public static void InitMoveListForKeyboard()
        {
            BuildMoveList(true);
        }

        /// <summary>
        /// Every one of the 50 characters gets the same rows. Only the first basicmoves rows (nine)
        /// carry text, and the rows after them up to numberofmovesinmovelist hold empty strings,
        /// never null. basicmoves must keep at least 7 columns, or the k loop reads past it.
        /// </summary>
        static void BuildMoveList(bool keyboard)
        {
            movelist = new string[50, numberofmovesinmovelist, 7];
            for (int c = 0; c < 50; c++)
            {
                for (int m = 0; m < numberofmovesinmovelist; m++)
                {
                    for (int k = 0; k < 7; k++)
                    {
                        string text = "";
                        if (m < basicmoves.GetLength(0))
                            text = basicmoves[m, k];
                        // Only a cell that is exactly "RT" is swapped, so a name or note that
                        // merely contains those letters keeps them.
                        if (keyboard && text == "RT")
                            text = "SSP1";
                        movelist[c, m, k] = text;
                    }
                }
            }
        }

        #endregion

        #region Perk texts

        /// <summary>
        /// A perk text for every character and perk number (PerkNames, PerkDescriptions): each
        /// perk is named by its number after the given words.
        /// </summary>
        static string[,] PerkTexts(string words)
        {
            // Perk p of character c is stored at index p and numbered p + 1, so with "Perk "
            // texts[c, 0] is "Perk 1". These helpers read no static field, so field initializers
            // can call them whichever partial file is initialized first.
            string[,] texts = new string[50, 60];
            for (int c = 0; c < 50; c++)
            {
                for (int p = 0; p < 60; p++)
                    texts[c, p] = words + (p + 1);
            }
            return texts;
        }

        #endregion

        #region Loot texts

        /// <summary>
        /// A text for every loot type (LootNamesAsStrings): its LootNames name, spaces for the underscores.
        /// A description is empty.
        /// </summary>
        static string[] LootTexts(bool descriptions)
        {
            // The names come in the order of the enum's underlying values, one entry per name.
            string[] texts = System.Enum.GetNames(typeof(LootNames));
            // An underscore becomes a space, so a name "A_B" reads "A B". With descriptions set,
            // every type gets an empty string.
            for (int i = 0; i < texts.Length; i++)
                texts[i] = descriptions ? "" : texts[i].Replace('_', ' ');
            return texts;
        }

        #endregion
    }
}
