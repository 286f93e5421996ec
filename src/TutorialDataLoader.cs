/*
 * Turns one Action XML element into a concrete tutorial action. The class is chosen by the exact,
 * case-sensitive text of the Type child, and that class's settings are read from sibling elements.
 * Some Type strings are matched against constants declared on the action classes, so changing one
 * of those constants also changes the XML it accepts. An unknown Type value or an unknown camera
 * control type logs an error and returns null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public class TutorialDataLoader
{
	public static TutorialAction LoadXMLNode(XMLNodeWrapper xmlSection)
	{
		string strTutorialActionType = xmlSection.SelectSingleNode("Type").InnerText;
		
		switch(strTutorialActionType)
		{
			case "Animation":
            string strAnimPrefab = xmlSection.SelectSingleNode("Prefab").InnerText;

            string strAnimParent = xmlSection.SelectSingleNode("Parent").InnerText;

	        // Floats are parsed with the invariant culture, so the XML must use a dot as the
	        // decimal separator; "1.5" reads as 1.5 on every device locale.
	        float fAnimXPos = float.Parse(xmlSection.SelectSingleNode("PosX").InnerText, NumberFormatInfo.InvariantInfo);
	        float fAnimYPos = float.Parse(xmlSection.SelectSingleNode("PosY").InnerText, NumberFormatInfo.InvariantInfo);

            // Anchor is optional, and an empty string is passed when it is absent.
            string strAnchor = string.Empty;
            XMLNodeWrapper anchorElement = xmlSection.SelectSingleNode("Anchor");
            if (anchorElement != null)
            {
                strAnchor = anchorElement.InnerText;
            }

            return new TutorialAnimationAction(strAnimPrefab, strAnimParent, new Vector2(fAnimXPos, fAnimYPos), strAnchor);

            case "WorldSpaceAnimation":

            // Reads the same Prefab, Parent and position fields as Animation, but no Anchor.
            string strAnimPrefabName = xmlSection.SelectSingleNode("Prefab").InnerText;

            string strParent = xmlSection.SelectSingleNode("Parent").InnerText;

            float fXPos = float.Parse(xmlSection.SelectSingleNode("PosX").InnerText, NumberFormatInfo.InvariantInfo);
            float fYPos = float.Parse(xmlSection.SelectSingleNode("PosY").InnerText, NumberFormatInfo.InvariantInfo);

            return new TutorialWorldSpaceAnimationAction(strAnimPrefabName, strParent, new Vector2(fXPos, fYPos));

            case "CameraControl":
            // ControlType selects the camera action, and only Pan and Swipe are recognised.
            string strControlType = xmlSection.SelectSingleNode("ControlType").InnerText;
            switch (strControlType)
            {
                case "Pan":
                XMLNodeWrapper positionsElement = xmlSection.SelectSingleNode("Positions");
                List<XMLNodeWrapper> panDataElements = positionsElement.SelectNodes("Position");
                List<CameraPanCommand.PanData> aPositionData = new List<CameraPanCommand.PanData>();
                // Each Position element becomes one PanData entry, in document order.
                foreach (XMLNodeWrapper pPanDataElement in panDataElements)
                {
                    XMLNodeWrapper pXPosElement = pPanDataElement.SelectSingleNode("X");
                    // Whether an X child is present picks the form. X plus Speed gives a numeric
                    // pan target; otherwise a named Pos plus Speed is used. For example, X 4.5
                    // with Speed 2 gives PanDataFloat(4.5, 2).
                    if (pXPosElement != null)
                    {     
                        float fXPosData = float.Parse(pPanDataElement.SelectSingleNode("X").InnerText, NumberFormatInfo.InvariantInfo);
                        float fSpeedData = float.Parse(pPanDataElement.SelectSingleNode("Speed").InnerText, NumberFormatInfo.InvariantInfo);
                        CameraPanCommand.PanDataFloat pFloatPanData = new CameraPanCommand.PanDataFloat(fXPosData, fSpeedData);
                        aPositionData.Add(pFloatPanData);
                    }
                    else
                    {
                        string strPos = pPanDataElement.SelectSingleNode("Pos").InnerText;
                        float fSpeed = float.Parse(pPanDataElement.SelectSingleNode("Speed").InnerText, NumberFormatInfo.InvariantInfo);
                        CameraPanCommand.PanDataPos pPosPanData = new CameraPanCommand.PanDataPos(strPos, fSpeed);
                        aPositionData.Add(pPosPanData);
                    }
                }
                return new TutorialCameraPanAction(aPositionData);
                case "Swipe":
                // Swipe takes its target from a single Position element, read as text.
                string strSwipePos = xmlSection.SelectSingleNode("Position").InnerText;
                return new TutorialCameraSwipeAction(strSwipePos);
                
                default:
                Debug.LogError("Unknown camera control type");
                return null;
            }

			case "Delay":
	        float fTime = float.Parse(xmlSection.SelectSingleNode("Time").InnerText, NumberFormatInfo.InvariantInfo);
				return new TutorialDelayAction(fTime);
			
			case TutorialPlayerMoveAction.PLAYER_MOVE_TYPE:
		    // Only a Y position is read for moving the player.
		    float fYMovePos = float.Parse(xmlSection.SelectSingleNode("PosY").InnerText, NumberFormatInfo.InvariantInfo);
			    return new TutorialPlayerMoveAction(fYMovePos);
			
			case "TutorialComplete":
			    return new TutorialCompleteAction();
			
			case "DestroyObject":
			    string strObjToDestroy = xmlSection.SelectSingleNode("ObjectName").InnerText;
			    return new TutorialDestroyAction(strObjToDestroy);
			
			case "Message":
			    string strReceiver = xmlSection.SelectSingleNode("Receiver").InnerText;
			    string strMessage = xmlSection.SelectSingleNode("Message").InnerText;
			    return new TutorialMessageAction(strReceiver, strMessage);

            case TutorialPlayerControlAction.TUTORIAL_PLAYER_CONTROL_TYPE:
		    string strPlayerControlType = xmlSection.SelectSingleNode("ControlType").InnerText;
		    string strExtraParam = string.Empty;
		    // ExtraParams is optional, and an empty string is passed when it is absent.
		    XMLNodeWrapper extraPramElement = xmlSection.SelectSingleNode("ExtraParams");
            if (extraPramElement != null)
            {
                strExtraParam = extraPramElement.InnerText;
            }
                return new TutorialPlayerControlAction(strPlayerControlType, strExtraParam);
			
			case TutorialUIAction.UI_TYPE:
		    // Only the exact text True gives true; true, TRUE or 1 all give false.
		    bool bShow = xmlSection.SelectSingleNode("Show").InnerText == "True";
			    return new TutorialUIAction(bShow);

            case "Enable":
		    string strObjName = xmlSection.SelectSingleNode("ObjectName").InnerText;
            // Uses the same exact True comparison as the UI case.
            bool bEnable = xmlSection.SelectSingleNode("Enable").InnerText == "True";
                return new TutorialEnableAction(strObjName, bEnable);
			
			case "AnimationComplete":
		    string strObjOnHideOnComplete = xmlSection.SelectSingleNode("ObjectName").InnerText;
			    return new TutorialAnimationCompleteAction(strObjOnHideOnComplete);
		
		    case TutorialSetCoinAsPersistenAction.PERSISTENT_COIN_TYPE:

		    return new TutorialSetCoinAsPersistenAction();

		    case "Conversation":

            // The conversation ID is parsed with int.Parse and the current culture, unlike the
            // float fields.
            int id = int.Parse(xmlSection.SelectSingleNode("ID").InnerText);

            return new TutorialConversationAction(id);

            case TutorialSpawnEnemyAction.TUTORIAL_SPAWN_TYPE:

            // Enum.Parse is case-sensitive here and throws if the name is not an EnemyTypes
            // member.
            EnemyTypes eEnemyType = (EnemyTypes)System.Enum.Parse(typeof(EnemyTypes),xmlSection.SelectSingleNode("EnemyType").InnerText);

            return new TutorialSpawnEnemyAction(eEnemyType);

            default:
			    Debug.LogError("Unknown tutorial data type");
			    return null;
		}
	}
}
