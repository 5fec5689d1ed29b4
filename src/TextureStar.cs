using UnityEngine;

public class TextureStar : TextureInfo {
	public TextureStar()
	{}
	
	public override void instance()
	{
		// Set before createPath(), or the paths keep the previous folder.
		folder = "PlayTexture/Star";

		createPath ();
		COL_shell	    = new Color (40F/256,  40F/256,  110F/256, 255F/255);//껍질
		COL_shellInside = new Color (10F/256,  10F/256,  40F/256,  255F/255);//껍질안
		COL_frontNet    = new Color (90F/256,  70F/256,  180F/256, 255F/255);//그물-앞
		COL_sideNet     = new Color (90F/256,  70F/256,  180F/256, 255F/255);//그물-옆
		COL_shining     = new Color (255F/255, 230F/256, 60F/256,  255F/255);//빛나는것
		COL_star    = COL_shining;
		// The star theme shows its lights in their own slots.
		lightFlag   = true;
	}
}
