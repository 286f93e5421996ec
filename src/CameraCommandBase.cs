/*
 * Base for camera behaviours: CameraController calls Update every frame, forwards swipes to it,
 * and listens on CommandComplete.
 */
using System;
using UnityEngine;

public abstract class CameraCommandBase  
{
   public Action CommandComplete = delegate{};

   public abstract void Update();
   public abstract void SwipeLeft();
   public abstract void SwipeRight();
}
