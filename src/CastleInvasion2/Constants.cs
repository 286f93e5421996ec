/*
 * Screen size, world height and player x held as static fields.
 */
using UnityEngine;

namespace CastleInvasion2
{
	public class Constants
	{
		public static int SCREEN_WIDTH = 1280;
		public static int SCREEN_HEIGHT = 800;
		public static int WORLD_HEIGHT = 10;
		
		
		public static float PLAYER_X = -0.5f;
	}
}
