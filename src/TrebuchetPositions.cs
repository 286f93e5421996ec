/*
 * Table of fixed world positions a trebuchet can move to, indexed by a TrebuchetPosition's integer
 * value. The first five form a right-hand column and the next five a column further left, both at
 * heights from 1.8 down to -4; three single extra spots follow. Move commands copy their entry
 * when built, since Vector2 is a struct, so later edits to this public static array don't change a
 * move already in progress.
 */
using UnityEngine;

public class TrebuchetPositions {

    //Position 0
    public static Vector2[] POSITIONS = new Vector2[] { new Vector2(21.74f, 1.8f),
                                                        new Vector2(23.66f, 0.38f),
                                                        new Vector2(21f, -1.04f),
                                                        new Vector2(23.4f, -2.46f),
                                                        new Vector2(21.4f, -4f),

                                                        new Vector2(16.74f, 1.8f),
                                                        new Vector2(15.66f, 0.38f),
                                                        new Vector2(15.5f, -1.04f),
                                                        new Vector2(16.4f, -2.46f),
                                                        new Vector2(15.9f, -4f),

                                                        //A bit more than normal
                                                        new Vector2(16.4f, -0.2f),

                                                        //Far left
                                                        new Vector2(5.6f, -0.2f),

                                                        //Back right
                                                        new Vector2(17.2f, -2.5f)
                                                      };

}
