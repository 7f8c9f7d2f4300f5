/*
 * Opens a separate 1280x720 MonoGame window that only reports an exception. The constructor builds
 * the message from the exception, and LoadContent loads the font. Draw writes the message line by
 * line on dark blue, and Update exits once Escape is down.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BoDVIIPC {
	// Shown by Program when Game1 throws: the exception's text until Escape is pressed.
	public class CrashDebugGame : Game {
		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;
		SpriteFont font;
		public string text;

		public CrashDebugGame(Exception e) {
			graphics = new GraphicsDeviceManager(this);
			graphics.PreferredBackBufferWidth = 1280;
			graphics.PreferredBackBufferHeight = 720;
			Content.RootDirectory = "Content";
			// Carriage returns are removed so that Draw's split on '\n' gives lines with no
			// trailing '\r'.
			text = "The game crashed:\n" + e.ToString().Replace("\r", "");
		}

		protected override void LoadContent() {
			spriteBatch = new SpriteBatch(GraphicsDevice);
			// Draw depends on this "font" asset in the Content folder, so a missing asset stops
			// the report from being shown.
			font = Content.Load<SpriteFont>("font");
		}

		protected override void Update(GameTime gameTime) {
			if (Keyboard.GetState().IsKeyDown(Keys.Escape))
				Exit();
			base.Update(gameTime);
		}

		protected override void Draw(GameTime gameTime) {
			GraphicsDevice.Clear(Color.DarkBlue);
			spriteBatch.Begin();
			float y = 20;
			foreach (string line in text.Split('\n')) {
				spriteBatch.DrawString(font, line, new Vector2(20, y), Color.White, 0, Vector2.Zero, 0.6f, SpriteEffects.None, 0);
				// The step is the font's line spacing scaled by the same 0.6 as the text, so the
				// lines stay evenly packed.
				y += font.LineSpacing * 0.6f;
			}
			spriteBatch.End();
			base.Draw(gameTime);
		}
	}
}
