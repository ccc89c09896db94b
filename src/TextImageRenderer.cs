/// <summary>
/// Renders text into a new bitmap with a soft halo. The text is drawn once in the shadow colour at
/// alpha 16, that layer is stamped at all 49 offsets of a 7x7 grid, and the text is drawn on top at
/// the grid centre. The caller owns the returned bitmap.
/// </summary>
public sealed class TextImageRenderer {

 public TextImageRenderer(){}

 public static System.Drawing.Image RenderShadowedText(string text,System.Drawing.Font font,global::System.Drawing.Color textColor,global::System.Drawing.Color shadowColor)
		{
   System.Drawing.Bitmap bmp = null;
   using (System.Drawing.Graphics measureGraphics = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero))
   {
    System.Drawing.SizeF textSize = measureGraphics.MeasureString(text,font);
			// The size is measured on a screen Graphics, truncated and kept at least 1x1, so empty
			// text still gives a bitmap. Text measuring 50.7x14.2 gives 50x14 here and a 56x20
			// result.
			using (System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(System.Math.Max(1, (int)textSize.Width), System.Math.Max(1, (int)textSize.Height)))
			using (System.Drawing.Graphics renderer = System.Drawing.Graphics.FromImage(bmp2))
			using (System.Drawing.SolidBrush shadowBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(16, shadowColor.R, shadowColor.G, shadowColor.B)))
			using (System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(textColor))
			{
			renderer.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			renderer.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
			renderer.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			renderer.DrawString(text, font, shadowBrush, 0, 0);

			bmp = new System.Drawing.Bitmap(bmp2.Width + 6, bmp2.Height+6);

			using (System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(bmp))
			{
			graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
			graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

			// The low-alpha layers add up where they overlap, so the halo is densest at the glyphs
			// and fades over 3 px each way.
			for (int i = 0; i <= +6; i++)
			{
				for (int j = 0; j <= +6; j++)
				{
					graph.DrawImageUnscaled(bmp2, i, j);
				}
			}

			graph.DrawString(text, font, textBrush, 3, 3);
			}
			}
   }
   return bmp;
		}
}
