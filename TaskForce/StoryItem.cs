/*
 * Holds one story entry: a type code, its text and a time value. All three are set once by the
 * constructor and exposed through read-only properties.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;




namespace TaskForce
{
    internal class StoryItem
    {
        int type;
        string text;
        int time;

        public int Type
        {
            get { return type; }
        }
        public string Text
        {
            get { return text; }
        }
        public int Time
        {
            get { return time; }
        }

        public StoryItem(int type, string text,int time)
        {
            this.type = type;
            this.text = text;
            this.time = time;
        }

       
    }
   
 
}
