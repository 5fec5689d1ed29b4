/*
 * Sets the undersea theme's texture folder, builds its paths with createPath, and sets its shell,
 * net and shining colours. The star colour copies the shining one, and lightFlag stays false.
 */
using UnityEngine;

public class TextureUndersea : TextureInfo {
	public TextureUndersea()
	{}
	
	public override void instance()
	{
		folder = "PlayTexture/Undersea";

		createPath ();
		COL_shell	    = new Color (0F/256,   120F/256, 170F/256, 255F/255);//껍질
		COL_shellInside = new Color (0F/256,   40F/256,  80F/256,  255F/255);//껍질안
		COL_frontNet    = new Color (20F/256,  160F/256, 150F/256, 255F/255);//그물-앞
		COL_sideNet     = new Color (20F/256,  160F/256, 150F/256, 255F/255);//그물-옆
		COL_shining     = new Color (120F/256, 255F/255, 220F/256, 255F/255);//빛나는것
		COL_star    = COL_shining;
		lightFlag   = false;
	}
}
