/*
 * Point codes the collider scripts send to AddNewScore; 101 and 102 mark the left and right
 * 100-point holes.
 */
using UnityEngine;

public class PointState {
	
	public const int POINT_0 = 0 ;
	public const int POINT_10 = 10 ;
	public const int POINT_20 = 20 ;
	public const int POINT_30 = 30 ;
	public const int POINT_40 = 40 ;
	public const int POINT_50 = 50 ;
	public const int POINT_100_L = 101 ;
	public const int POINT_100_R = 102 ;

}
