/*
 * Runs the dragon's fire-breath attack as a chain of moves: off screen at its current height, to
 * the top or bottom edge chosen at random, in to the castle line, across to the mirrored height
 * while breathing fire, then off screen again. Each frame the dragon speeds up toward the current
 * destination up to a cap, and getting within 0.1 units of it moves on to the next state. Once it
 * heads for the castle, damage it takes counts toward an early retreat.
 */
using UnityEngine;

public class DragonBreathFireCommand : BaseDragonCommand {

    enum State { MOVE_BACK, MOVE_TO_TOP_BOTTOM, MOVE_TO_CASTLE, MOVE_Y_ON_CASTLE, RETREAT }
    const string ATTACK_TYPE = "Flame";

    //Misc
    const float OFF_SCREEN_X = 23f;

    const float MIN_Y = -3.5f;
    const float MAX_Y = 3.5f;
    const float MAX_VELOCITY = 6f;
    const float CASTLE_X = 8f;

    const int DAMAGE_TO_TRIGGER_RETREAT = 30;

    Transform m_pDragonTransform;
    Animator m_pDragonAnimator;
    Vector2 m_pCurrentDest;

    float m_fVelocity;
    float m_fCastleDamageCache;

    int m_iDamageTakenSinceCommandStart = 0;
    bool m_bDamageCountsTowardsRetreat;

    AllEnemyData.EnemyStatistics m_pStatistics;

    State m_eState;

    public DragonBreathFireCommand(Transform pDragonTransform, Animator pDragonAnimator, AllEnemyData.EnemyStatistics pStatistics)
    {
        m_pDragonTransform = pDragonTransform;
        m_pDragonAnimator = pDragonAnimator;
        m_pStatistics = pStatistics;

        m_eState = State.MOVE_BACK;

        //First State is to move back on the screen
        m_pCurrentDest = new Vector2(OFF_SCREEN_X, m_pDragonTransform.position.y);
    }

    public override void Update(float fDeltaTime)
    {
        // Acceleration is added once per call and is not multiplied by fDeltaTime; velocity then
        // caps at 6.
        m_fVelocity += m_pStatistics.fWalkAcceleration;
        m_fVelocity = Mathf.Min(m_fVelocity, MAX_VELOCITY);

        m_pDragonTransform.position = Vector2.MoveTowards(m_pDragonTransform.position, m_pCurrentDest, m_fVelocity * fDeltaTime);

        if(Vector2.Distance(m_pDragonTransform.position, m_pCurrentDest) < 0.1f)
        {
            CurrentStateEneded();
        }

        UpdateCastleDamage(fDeltaTime);
    }

    void CurrentStateEneded()
    {
        switch(m_eState)
        {
            case State.MOVE_BACK:
                m_pCurrentDest = ChooseAttackDirection();
                m_eState = State.MOVE_TO_TOP_BOTTOM;

                break;

            case State.MOVE_TO_TOP_BOTTOM:
                m_pCurrentDest = new Vector2(CASTLE_X, m_pDragonTransform.position.y);
                m_eState = State.MOVE_TO_CASTLE;

                StartCountingDamageTowardRetreat();
                break;

            case State.MOVE_TO_CASTLE:
                // Negating y sends the dragon to the opposite edge, so from about 3.5 it sweeps
                // down to -3.5 along the castle.
                m_pCurrentDest = new Vector2(CASTLE_X, -m_pDragonTransform.position.y);
                m_eState = State.MOVE_Y_ON_CASTLE;
                m_pDragonAnimator.SetBool(ATTACK_TYPE, true);


                break;

            case State.MOVE_Y_ON_CASTLE:
                m_pCurrentDest = new Vector2(OFF_SCREEN_X, m_pDragonTransform.position.y);
                m_eState = State.RETREAT;

                StopCountingDamageTowardRetreat();
                m_pDragonAnimator.SetBool(ATTACK_TYPE, false);

                break;

            case State.RETREAT:
                // The Retreat flag is cleared here because an early retreat in DragonDamaged sets
                // it.
                CommandComplete();
                m_pDragonAnimator.SetBool("Retreat", false);
                break;
        }

        // Each new leg starts from rest and speeds up again.
        m_fVelocity = 0f;
    }

    Vector2 ChooseAttackDirection()
    {
        float fMinChance = Random.Range(0.0f, 1.0f);

        if(fMinChance < 0.5f)
        {
            return new Vector2(OFF_SCREEN_X, MIN_Y);
        }

        return new Vector2(OFF_SCREEN_X, MAX_Y);
    }

    void UpdateCastleDamage(float fDeltaTime)
    {
        switch(m_eState)
        {
            case State.MOVE_Y_ON_CASTLE:
                // Fractional damage carries over between frames: at strength 20 and 0.016 s
                // frames, 0.32 builds up per frame, and on the fourth frame 1.28 deals 1 and keeps
                // 0.28.
                m_fCastleDamageCache += m_pStatistics.pAttackStrengths[ATTACK_TYPE] * fDeltaTime;

                if(m_fCastleDamageCache > 1f)
                {
                    DamageWall((int)m_fCastleDamageCache, ATTACK_TYPE ,m_pDragonTransform.position);

                    Camera.main.GetComponent<CameraController>().TriggerShake();

                    m_fCastleDamageCache = m_fCastleDamageCache % 1f;
                }

                break;
        }
    }

    void StartCountingDamageTowardRetreat()
    {
        m_bDamageCountsTowardsRetreat = true;
    }

    void StopCountingDamageTowardRetreat()
    {
        m_bDamageCountsTowardsRetreat = false;
    }

    public override void DragonDamaged(int iDamage)
    {
        if (m_bDamageCountsTowardsRetreat)
        {
            // The total is not reset while counting, so hits of 12, 10 and 8 trigger the retreat
            // on the third.
            m_iDamageTakenSinceCommandStart += iDamage;

            if(m_iDamageTakenSinceCommandStart >= DAMAGE_TO_TRIGGER_RETREAT)
            {
                StopCountingDamageTowardRetreat();
                // An early retreat skips the rest of the sweep; reaching the off-screen point then
                // completes the command through the RETREAT case.
                m_pCurrentDest = new Vector2(OFF_SCREEN_X, m_pDragonTransform.position.y);
                m_eState = State.RETREAT;
                m_pDragonAnimator.SetBool(ATTACK_TYPE, false);
                m_pDragonAnimator.SetBool("Retreat", true);
            }
        }
    }

    public override void HandleMessage(string strMessageType)
    {
        switch(strMessageType)
        {
            // Dying clears both animation flags, so neither the attack nor the retreat animation
            // continues.
            case "DragonDying":
                m_pDragonAnimator.SetBool(ATTACK_TYPE, false);
                m_pDragonAnimator.SetBool("Retreat", false);
                break;
        }
    }
}
