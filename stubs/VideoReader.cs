// Content reader for the stand-in Video (stubs/Video.cs). The placeholder "Content/Sequence 01_2.xnb"
// names it as "TaskForce.VideoReader, FistPuncher"; its payload is the clip's length in milliseconds
// (an Int32).
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// Reads a Video: its length, with one black 1x1 frame made on the game's graphics device.
    /// </summary>
    public class VideoReader : ContentTypeReader<Video>
    {
        protected override Video Read(ContentReader input, Video existingInstance)
        {
            TimeSpan duration = TimeSpan.FromMilliseconds(input.ReadInt32());

            IGraphicsDeviceService graphics = (IGraphicsDeviceService)input.ContentManager.ServiceProvider.GetService(typeof(IGraphicsDeviceService));
            Texture2D frame = new Texture2D(graphics.GraphicsDevice, 1, 1);
            frame.SetData(new Color[] { Color.Black });

            return new Video(duration, frame);
        }
    }
}
