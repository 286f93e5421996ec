/*
 * Shows either keyboard or controller prompts under the given UI and keeps them in step with
 * controller connection: EnableUI picks the initial set, and connect or disconnect events switch
 * sets later.
 */
using System;
using UnityEngine;

public class UIPlatformSwitchStandalone : UIPlatformSwitch
{
	private ControllerConnectionState m_pControllerState;

	private Transform m_pKeyboardUI;

	private Transform m_pControllerUI;

	public UIPlatformSwitchStandalone(Transform pUI, MonoBehaviour pUISwitchScript)
	{
		this.SetUpUI(pUI);
		// Children are looked up before subscribing, so both handlers already have their targets.
		this.m_pControllerState = ControllerConnectionStateResourceLocator.GetConnectedState(pUISwitchScript);
		this.m_pControllerState.OnControllerConnected += new Action(this.EnableControllerUI);
		this.m_pControllerState.OnControllerDisconnected += new Action(this.EnableKeyboardUI);
	}

	public override void EnableUI()
	{
		if (this.m_pControllerState.IsControllerConnected())
		{
			this.EnableControllerUI();
		}
		else
		{
			this.EnableKeyboardUI();
		}
	}

	private void SetUpUI(Transform pUI)
	{
		this.m_pKeyboardUI = pUI.FindChild("Keyboard");
		this.m_pControllerUI = pUI.FindChild("Controller");
	}

	private void EnableKeyboardUI()
	{
		// Everything is hidden first so at most one of the two sets stays active; missing Keyboard
		// or Controller children are skipped.
		this.DisableAllUI();
		if (this.m_pKeyboardUI != null)
		{
			this.m_pKeyboardUI.gameObject.SetActive(true);
		}
	}

	private void EnableControllerUI()
	{
		this.DisableAllUI();
		if (this.m_pControllerUI != null)
		{
			this.m_pControllerUI.gameObject.SetActive(true);
		}
	}

	private void DisableAllUI()
	{
		if (this.m_pKeyboardUI != null)
		{
			this.m_pKeyboardUI.gameObject.SetActive(false);
		}
		if (this.m_pControllerUI != null)
		{
			this.m_pControllerUI.gameObject.SetActive(false);
		}
	}
}
