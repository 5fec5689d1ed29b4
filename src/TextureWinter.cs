using UnityEngine;

public class TextureWinter : TextureInfo {
	public TextureWinter()
	{}
	
	public override void instance()
	{
		// Set before createPath(), or the paths keep the previous folder.
		folder = "PlayTexture/Winter";

		createPath ();
		COL_shell	    = new Color (200F/256, 230F/256, 250F/256, 255F/255);//껍질
		COL_shellInside = new Color (30F/256,  60F/256,  120F/256, 255F/255);//껍질안
		COL_frontNet    = new Color (160F/256, 200F/256, 240F/256, 255F/255);//그물-앞
		COL_sideNet     = new Color (160F/256, 200F/256, 240F/256, 255F/255);//그물-옆
		COL_shining     = new Color (255F/255, 255F/255, 255F/255, 255F/255);//빛나는것
		COL_star    = COL_shining;
		// The winter theme shows its lights in their own slots.
		lightFlag   = true;
	}
}
