/*
 * Rider on the hog. It listens only for hits on its own head collider and has no per-frame
 * behaviour. On dying it raises DwarfDead at once so the hog can react, then reports its own
 * removal one second later through a coroutine.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class HogDwarfController : EnemyBase 
{
    /// <summary>
    /// Starts as an empty delegate, so raising it with no subscriber does not throw.
    /// </summary>
    public Action DwarfDead = delegate {};

    public override void Initialise()
    {
        Initialise(0.0f, EnemyTypes.HogDwarf);
        EnemyDying += DyingCallback;
        SetUpColliders();
    }

    private void SetUpColliders()
    {
        EnemyColliderListener pListener = transform.FindChild("Dwarf/Head").GetComponent<EnemyColliderListener>();
        pListener.OnTrigger += OnTriggerEnter2D;
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
    }

    private void DyingCallback(GameObject pEnemy)
    {
        //Matches the hogs death timing
        DwarfDead();
        StartCoroutine(EndDeathAnim());
    }

    public IEnumerator EndDeathAnim()
    {
        yield return new WaitForSeconds(1.0f);

        EnemyDead(gameObject, EnemyTypes.HogDwarf);
    }
}
