/*
 * Moves the main camera's parent along the x axis through a list of pan targets, one after
 * another. The constructor takes the target list and starts the first pan at once. Each target is
 * either a raw x position or an area name, which is turned into an x position using the camera's
 * half-width. Update eases the camera toward the current target, keeps it inside the level bounds,
 * and moves on to the next target when it arrives or is clamped. After the last target it calls
 * CommandComplete and does nothing more.
 */
using UnityEngine;
using System.Collections.Generic;

public class CameraPanCommand : CameraCommandBase
{
    public class PanData
    {
        public float fSpeed;
        
        public PanData(float fSpeed)
        {
            this.fSpeed = fSpeed;
        }
    }

    public class PanDataFloat : PanData
    {
        public float fXPos;
        
        public PanDataFloat(float fXPos, float fSpeed) : base(fSpeed)
        {
            this.fXPos = fXPos;
        }
    }

    public class PanDataPos : PanData
    {
        public string strPos;
        
        public PanDataPos(string strPos, float fSpeed) : base(fSpeed)
        {
            this.strPos = strPos;
        }
    }

    private Transform m_pCameraTransform;
    private List<PanData> m_pData;
    private float m_fTimeOfLastMove;
    private int m_iCurrentPanIndex;
    private float m_fTimeToNextPoint;
    private bool m_bComplete;
    private PanDataFloat m_pCurrentCommand;

    public CameraPanCommand(object pPanParams)
    {
        // The parameter must really be a List<PanData>; any other object makes this cast throw.
        m_pData = (List<PanData>)pPanParams;
        // Moving the parent keeps the camera's own offset inside it unchanged.
        m_pCameraTransform = Camera.main.transform.parent;
        // Starting at -1 lets the first NextPan call advance to index 0.
        m_iCurrentPanIndex = -1;
        NextPan();
    }

    public override void Update()
    {
        if(m_bComplete)
        {
            return;
        }
        
        // When the Slerp fraction reaches 1 it returns the target exactly, so this exact
        // comparison then ends the pan. A target equal to the current x is skipped on the first
        // frame.
        if(m_pCameraTransform.position.x != m_pCurrentCommand.fXPos)
        {
            // The fraction is the time since the pan began divided by the planned travel time. For
            // example, 10 units at speed 5 plan 2 seconds, so after 1 second t is 0.5. Because
            // each frame starts from the current position, the approach runs ahead of linear. z is
            // always forced to -10.
            m_pCameraTransform.position = Vector3.Slerp(m_pCameraTransform.position, new Vector3(m_pCurrentCommand.fXPos, m_pCameraTransform.position.y, -10), (Time.time - m_fTimeOfLastMove) / m_fTimeToNextPoint);
            RestrictCameraToScreen();
        }
        else
        {
            NextPan();
        }
    }

    private void RestrictCameraToScreen()
    {
        // Half the visible width in world units: orthographic size is half the height, so size 5
        // at aspect 1.6 gives 8.
        float fCamX = Camera.main.orthographicSize * Camera.main.aspect;

        // Keeps the view's edges within LEFT_EXTREME and RIGHT_EXTREME. A target beyond them ends
        // its pan early at the boundary.
        if(m_pCameraTransform.position.x < (CameraPositions.LEFT_EXTREME + fCamX))
        {
            m_pCameraTransform.position = new Vector3(CameraPositions.LEFT_EXTREME + fCamX, m_pCameraTransform.position.y, -10);
            NextPan();
        }
        else if(m_pCameraTransform.position.x > (CameraPositions.RIGHT_EXTREME - fCamX))
        {
            m_pCameraTransform.position = new Vector3(CameraPositions.RIGHT_EXTREME - fCamX, m_pCameraTransform.position.y, -10);
            NextPan();
        }
    }

    private void NextPan()
    {
        // The start time is reset before the index check, so each new pan measures its time from
        // here.
        m_fTimeOfLastMove = Time.time;
        ++m_iCurrentPanIndex;
        if(m_iCurrentPanIndex >= m_pData.Count)
        {
            // An empty list reaches this on the first call from the constructor, and the command
            // completes with no movement.
            CommandComplete();
            m_bComplete = true;
            return;
        }
        
        float fPos = GetPosOfNextCommand(m_pData[m_iCurrentPanIndex]);

        // Both kinds of data become a PanDataFloat, so Update only ever compares against an x
        // value.
        m_pCurrentCommand = new PanDataFloat(fPos, m_pData[m_iCurrentPanIndex].fSpeed);

        float fDist = Mathf.Abs(m_pCurrentCommand.fXPos - m_pCameraTransform.position.x);
        // Speed is in world units per second. For example, distance 12 at speed 4 gives 3 seconds.
        m_fTimeToNextPoint = fDist / m_pData[m_iCurrentPanIndex].fSpeed;
    }

    private float GetPosOfNextCommand(PanData pPanCommand)
    {
        if(pPanCommand is PanDataFloat)
        {
            return (pPanCommand as PanDataFloat).fXPos;
        }

        PanDataPos pPanPos = pPanCommand as PanDataPos;
        string strPos = pPanPos.strPos;

        float fCameraOffset = (Camera.main.orthographicSize) * Camera.main.aspect;
        // Matching is by exact string. Any string other than the first two area names falls
        // through to the far-right position.
        if(strPos == CameraPositions.AREA_STRINGS[0])//Game Area
        {
            return CameraPositions.GAME_AREA + fCameraOffset;
        }
        else if(strPos == CameraPositions.AREA_STRINGS[1])//Right
        {
            return 26.25f;
        }
        else//Far Right
        {
            return CameraPositions.RIGHT_EXTREME - fCameraOffset;
        }
    }

    /// <summary>
    /// Swipes are ignored while a scripted pan runs.
    /// </summary>
    public override void SwipeLeft()
    {
    }

    public override void SwipeRight()
    {
    }
}
