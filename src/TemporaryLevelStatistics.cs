/*
 * Holds the running statistics for one level as a flat list of records and answers goal queries
 * against it. UpdateData merges an incoming record into the stored record with the same type and
 * key, or appends it when none matches; the merge rule differs by type (add, overwrite or keep the
 * maximum). IsEventComplete scans the same list with a goal built from the same classes.
 * GetClosestStatistic returns the stored record a goal would be compared with. The first record of
 * a kind stored is the very object passed to UpdateData, and later merges change its fields in
 * place.
 */
using UnityEngine;
using System.Collections.Generic;

public class TemporaryLevelStatistics
{
    /// <summary>
    /// Holds at most one record per type and key, since a record is only appended when no match
    /// exists. The exception is types without a merge case, which gain a new entry on every update.
    /// </summary>
    List<StatisticsDataTypes.StatisticData>     m_pData;

    public TemporaryLevelStatistics()
    {
        m_pData = new List<StatisticsDataTypes.StatisticData>();
    }

    /// <summary>
    /// Scans for stored records of the same type. Inside the switch, continue moves to the next
    /// stored record (on a key mismatch or an unhandled type), while break ends the case and
    /// reaches the return below. If the loop finishes without returning, the update object itself
    /// is appended.
    /// </summary>
    public void UpdateData(StatisticsDataTypes.StatisticData pUpdateData)
    {
        for (int i = 0; i < m_pData.Count; i++)
        {
            if (pUpdateData.strType == m_pData[i].strType)
            {
                switch (pUpdateData.strType)
                {
                    case StatisticsDataTypes.SCENE_OBJECTS_REMAINING:
                        {
                            // Overwrites, so the latest remaining count replaces the old one.
                            StatisticsDataTypes.SceneObjectsRemainingStatistic  pSceneRemaining     = (StatisticsDataTypes.SceneObjectsRemainingStatistic)pUpdateData;
                            StatisticsDataTypes.SceneObjectsRemainingStatistic  pTempRemaining      = (StatisticsDataTypes.SceneObjectsRemainingStatistic)m_pData[i];

                            pTempRemaining.iRemaining                                               = pSceneRemaining.iRemaining;
                        }
                        break;
                    case StatisticsDataTypes.ENEMY_DEFEATED:
                        {
                            StatisticsDataTypes.EnemyDefeatedStatistic  pEnemyUpdate        = (StatisticsDataTypes.EnemyDefeatedStatistic)pUpdateData;
                            StatisticsDataTypes.EnemyDefeatedStatistic  pTempDefeated       = (StatisticsDataTypes.EnemyDefeatedStatistic)m_pData[i];

                            // Defeats are kept per enemy type, and a different type continues the
                            // outer scan. For example, two updates of 1 for the same type give a
                            // stored count of 2.
                            if (pTempDefeated.eEnemyType != pEnemyUpdate.eEnemyType)
                            {
                                continue;
                            }

                            pTempDefeated.iDefeatedCount += pEnemyUpdate.iDefeatedCount;
                        }
                        break;
                    case StatisticsDataTypes.TIME_PASSED:
                        {
                            StatisticsDataTypes.TimePassed  pTimePassed     = (StatisticsDataTypes.TimePassed)pUpdateData;
                            StatisticsDataTypes.TimePassed  pTempTime       = (StatisticsDataTypes.TimePassed)m_pData[i];

                            // Accumulates: for example, updates of 0.5 and 0.25 give a stored
                            // 0.75.
                            pTempTime.fTimePassed                           += pTimePassed.fTimePassed;
                        }
                        break;
                    case StatisticsDataTypes.COMBO_REACHED:
                        {
                            StatisticsDataTypes.ComboReached    pUpdateComboData    = (StatisticsDataTypes.ComboReached)pUpdateData;
                            StatisticsDataTypes.ComboReached    pTempComboData      = (StatisticsDataTypes.ComboReached)m_pData[i];

                            // Keeps the highest combo: a stored 5 followed by an update of 3 stays
                            // 5.
                            if (pUpdateComboData.iCombo > pTempComboData.iCombo)
                            {
                                pTempComboData.iCombo = pUpdateComboData.iCombo;
                            }
                        }
                        break;
                    case StatisticsDataTypes.LEVEL_COMPLETE:
                        {
                            // Only the stored record is read and the update's own fields are
                            // ignored, so any later LevelComplete update marks the level complete.
                            StatisticsDataTypes.LevelComplete   pLevelComplete      = (StatisticsDataTypes.LevelComplete)m_pData[i];
                            // This sets the flag on the stored record.
                            pLevelComplete.bComplete = true;
                        }
                        break;
                    case StatisticsDataTypes.SCORE_ACHIEVED:
                        {
                            StatisticsDataTypes.ScoreAchieved   pUpdateScore    = (StatisticsDataTypes.ScoreAchieved)pUpdateData;
                            StatisticsDataTypes.ScoreAchieved   pTempScore      = (StatisticsDataTypes.ScoreAchieved)m_pData[i];

                            // Overwrites rather than adds, so the stored score is the latest value
                            // sent.
                            pTempScore.iScore = pUpdateScore.iScore;
                        }
                        break;
                    case StatisticsDataTypes.CASTLE_HEALTH:
                        {
                            StatisticsDataTypes.CastleHealth    pUpdateCastleHatlh  = (StatisticsDataTypes.CastleHealth)pUpdateData;
                            StatisticsDataTypes.CastleHealth    pTempCastleHealth   = (StatisticsDataTypes.CastleHealth)m_pData[i];

                            // Latest health wins, and the stored value can go up as well as down.
                            pTempCastleHealth.iHealth = pUpdateCastleHatlh.iHealth;
                        }
                        break;
                    case StatisticsDataTypes.WEAPON_FIRED:
                        {
                            StatisticsDataTypes.WeaponFired pUpdateWeaponFired  = (StatisticsDataTypes.WeaponFired)pUpdateData;
                            StatisticsDataTypes.WeaponFired pTempWeaponFired    = (StatisticsDataTypes.WeaponFired)m_pData[i];

                            // Shots are counted per weapon type string. A different string
                            // continues the scan and, if no record matches, ends with a new record
                            // appended.
                            if (pUpdateWeaponFired.strWeaponType != pTempWeaponFired.strWeaponType)
                            {
                                continue;
                            }

                            pTempWeaponFired.iFiredAmount += pUpdateWeaponFired.iFiredAmount;
                        }
                        break;
                    case StatisticsDataTypes.CASTLE_HITS:
                        {
                            StatisticsDataTypes.CastleHits  pUpdateCastleHits   = (StatisticsDataTypes.CastleHits)pUpdateData;
                            StatisticsDataTypes.CastleHits  pTempCastleHits     = (StatisticsDataTypes.CastleHits)m_pData[i];

                            if (pUpdateCastleHits.strAttackType != pTempCastleHits.strAttackType)
                            {
                                continue;
                            }

                            // Hit counts from updates accumulate into iHitsAllowed for each attack
                            // type. For example, updates of 1 and 2 store 3.
                            pTempCastleHits.iHitsAllowed += pUpdateCastleHits.iHitsAllowed;
                        }
                        break;
                    case StatisticsDataTypes.COINS_COLLECTED:
                        {
                            StatisticsDataTypes.CoinsCollected  pUpdateCoinsCollected   = (StatisticsDataTypes.CoinsCollected)pUpdateData;
                            StatisticsDataTypes.CoinsCollected  pTempCoinsCollected     = (StatisticsDataTypes.CoinsCollected)m_pData[i];

                            // Adds to the running coin total.
                            pTempCoinsCollected.iCoinsNeeded += pUpdateCoinsCollected.iCoinsNeeded;
                        }
                        break;
                    case StatisticsDataTypes.TORCHES_EXTINGUISHED:
                        {
                            StatisticsDataTypes.TorchesExtinguished  pUpdateTorches = (StatisticsDataTypes.TorchesExtinguished)pUpdateData;
                            StatisticsDataTypes.TorchesExtinguished  pTempTorches   = (StatisticsDataTypes.TorchesExtinguished)m_pData[i];

                            // Adds to the running torch count.
                            pTempTorches.iTorches += pUpdateTorches.iTorches;
                        }
                        break;
                    case StatisticsDataTypes.ENEMY_HIT_WITH_WEAPON:
                        {
                            StatisticsDataTypes.EnemyHitWithWeapon  pUpdateEnemyHit     = (StatisticsDataTypes.EnemyHitWithWeapon)pUpdateData;
                            StatisticsDataTypes.EnemyHitWithWeapon  pTempEnemyHit       = (StatisticsDataTypes.EnemyHitWithWeapon)m_pData[i];

                            // Keyed on both enemy type and weapon, so one enemy type can have
                            // several records, one per weapon. IsEventComplete sums them for
                            // WeaponTypes.Any goals.
                            if (pUpdateEnemyHit.eEnemyType != pTempEnemyHit.eEnemyType ||
                                pUpdateEnemyHit.eWeapon != pTempEnemyHit.eWeapon)
                            {
                                continue;
                            }

                            pTempEnemyHit.iHit += pUpdateEnemyHit.iHit;
                        }
                        break;
                    case StatisticsDataTypes.HOG_DWARF_KNOCK_OFF:
                        {
                            StatisticsDataTypes.HogDwarfKnockOff    pUpdateKnockedOff   = (StatisticsDataTypes.HogDwarfKnockOff)pUpdateData;
                            StatisticsDataTypes.HogDwarfKnockOff    pTempKnockedOff     = (StatisticsDataTypes.HogDwarfKnockOff)m_pData[i];

                            // Adds to the running knock-off count.
                            pTempKnockedOff.iKnockedOff += pUpdateKnockedOff.iKnockedOff;
                        }
                        break;
                    case StatisticsDataTypes.ACCURACY:
                        {
                            StatisticsDataTypes.Accuracy    pUpdateAccuracy     = (StatisticsDataTypes.Accuracy)pUpdateData;
                            StatisticsDataTypes.Accuracy    pTempAccuracy       = (StatisticsDataTypes.Accuracy)m_pData[i];

                            // Both counts accumulate, so the ratio is taken over all shots
                            // recorded. For example, (2 hits, 1 miss) followed by (1, 0) stores 3
                            // hits and 1 miss.
                            pTempAccuracy.iHits     += pUpdateAccuracy.iHits;
                            pTempAccuracy.iMisses   += pUpdateAccuracy.iMisses;
                        }
                        break;
                    // A type without a case, such as DUMMY, never merges: the scan continues and
                    // the update is appended.
                    default:
                        continue;
                }

                // Reached only through a break, after a successful merge.
                return;
            }
        }

        // New data, do with it what you will
        m_pData.Add(pUpdateData);
    }
     
    /// <summary>
    /// Goes through the stored records of the goal's type. Goals that must be reached return true
    /// on the first record that meets them. Limit goals (castle health, castle hits, capped weapon
    /// fire, torches, capped enemy hits) return false on a breach and otherwise fall through.
    /// LevelComplete returns its stored flag directly. Anything not decided in the loop is settled
    /// by bDefaultToTrue, so an unmet target returns false and an unbroken limit returns true.
    /// </summary>
    public bool IsEventComplete(StatisticsDataTypes.StatisticData pEventGoal)
    {
        // Hits on the goal's enemy type with the goal's weapon, summed over the records so far.
        int iEnemyHits = 0;
        for (int i = 0; i < m_pData.Count; i++)
        {
            if (pEventGoal.strType == m_pData[i].strType)
            {
                switch (pEventGoal.strType)
                {
                    case StatisticsDataTypes.SCENE_OBJECTS_REMAINING:
                        {
                            StatisticsDataTypes.SceneObjectsRemainingStatistic  pSceneRemainingGoal    = (StatisticsDataTypes.SceneObjectsRemainingStatistic)pEventGoal;
                            StatisticsDataTypes.SceneObjectsRemainingStatistic  pSceneRemainingActual   = (StatisticsDataTypes.SceneObjectsRemainingStatistic)m_pData[i];

                            // Met when the remaining count is at or below the goal: for example, 2
                            // left against a goal of 3.
                            if (pSceneRemainingActual.iRemaining <= pSceneRemainingGoal.iRemaining)
                            {
                                return true;
                            }
                        }
                        break;
                    case StatisticsDataTypes.ENEMY_DEFEATED:
                        {
                            StatisticsDataTypes.EnemyDefeatedStatistic  pDefeatedGoal   = (StatisticsDataTypes.EnemyDefeatedStatistic)pEventGoal;
                            StatisticsDataTypes.EnemyDefeatedStatistic  pDefeatedActual = (StatisticsDataTypes.EnemyDefeatedStatistic)m_pData[i];

                            // Only the record for the goal's enemy type can satisfy it, and other
                            // records fall through to the next one.
                            if (pDefeatedGoal.eEnemyType == pDefeatedActual.eEnemyType &&
                                pDefeatedActual.iDefeatedCount >= pDefeatedGoal.iDefeatedCount)
                            {
                                return true;
                            }
                        }
                        break;
                    case StatisticsDataTypes.TIME_PASSED:
                        {
                            StatisticsDataTypes.TimePassed  pTimePassedGoal     = (StatisticsDataTypes.TimePassed)pEventGoal;
                            StatisticsDataTypes.TimePassed  pTimePassedActual   = (StatisticsDataTypes.TimePassed)m_pData[i];

                            // For example, a stored 12.5 against a goal of 10 returns true with
                            // bCompleteIfOver. Without it, neither test passes and the result
                            // falls to bDefaultToTrue, which TimePassed leaves false.
                            if (pTimePassedGoal.bCompleteIfOver == true && 
                                pTimePassedActual.fTimePassed >= pTimePassedGoal.fTimePassed)
                            {
                                return true;
                            }

                            if (pTimePassedGoal.bCompleteIfOver == false && 
                                pTimePassedActual.fTimePassed <= pTimePassedGoal.fTimePassed)
                            {
                                return true;
                            }
                        }
                        break;
                    case StatisticsDataTypes.COMBO_REACHED:
                        {
                            StatisticsDataTypes.ComboReached    pComboReachedGoal   = (StatisticsDataTypes.ComboReached)pEventGoal;
                            StatisticsDataTypes.ComboReached    pComboReachedActual = (StatisticsDataTypes.ComboReached)m_pData[i];

                            if (pComboReachedActual.iCombo >= pComboReachedGoal.iCombo)
                            {
                                return true;
                            }
                        }
                        break;
                    case StatisticsDataTypes.LEVEL_COMPLETE:
                        {
                            StatisticsDataTypes.LevelComplete   pLevelComplete  = (StatisticsDataTypes.LevelComplete)m_pData[i];
                            // This returns the stored flag, which UpdateData sets when a later
                            // level-complete update arrives.
                            return pLevelComplete.bComplete;
                        }
                    case StatisticsDataTypes.SCORE_ACHIEVED:
                        {
                            StatisticsDataTypes.ScoreAchieved   pScoreGoal      = (StatisticsDataTypes.ScoreAchieved)pEventGoal;
                            StatisticsDataTypes.ScoreAchieved   pScoreActual    = (StatisticsDataTypes.ScoreAchieved)m_pData[i];

                            // Compares the latest stored score, since updates overwrite it rather
                            // than add to it.
                            if (pScoreActual.iScore >= pScoreGoal.iScore)
                            {
                                return true;
                            }
                        }
                        break;
                    case StatisticsDataTypes.CASTLE_HEALTH:
                        {
                            StatisticsDataTypes.CastleHealth    pCastleHealhtGoal   = (StatisticsDataTypes.CastleHealth)pEventGoal;
                            StatisticsDataTypes.CastleHealth    pCastleHealthActual = (StatisticsDataTypes.CastleHealth)m_pData[i];

                            // Only a drop below the goal decides here. Equal or higher health
                            // falls through, and the constructor's default of true applies.
                            if (pCastleHealthActual.iHealth < pCastleHealhtGoal.iHealth)
                            {
                                return false;
                            }
                        }
                        break;
                    case StatisticsDataTypes.WEAPON_FIRED:
                        {
                            StatisticsDataTypes.WeaponFired pWeaponFiredGoal    = (StatisticsDataTypes.WeaponFired)pEventGoal;
                            StatisticsDataTypes.WeaponFired pWeaponFiredActual  = (StatisticsDataTypes.WeaponFired)m_pData[i];

                            if (pWeaponFiredGoal.strWeaponType == pWeaponFiredActual.strWeaponType)
                            {
                                // With bGreaterThan, the goal is a minimum. Otherwise it is a
                                // maximum, and being at or under it leaves the outcome to
                                // bDefaultToTrue, which is true for this form.
                                if (pWeaponFiredGoal.bGreaterThan == true)
                                {
                                    if (pWeaponFiredActual.iFiredAmount >= pWeaponFiredGoal.iFiredAmount)
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    if (pWeaponFiredActual.iFiredAmount <= pWeaponFiredGoal.iFiredAmount)
                                    {
                                        // So far so good.
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        break;
                    case StatisticsDataTypes.CASTLE_HITS:
                        {
                            StatisticsDataTypes.CastleHits  pCastleHitsGoal     = (StatisticsDataTypes.CastleHits)pEventGoal;
                            StatisticsDataTypes.CastleHits  pCastleHitsActual   = (StatisticsDataTypes.CastleHits)m_pData[i];

                            if (pCastleHitsActual.strAttackType == pCastleHitsGoal.strAttackType)
                            {
                                // Fails once the recorded hits for this attack type exceed the
                                // allowance. For example, 3 recorded against 2 allowed returns
                                // false, while 2 against 2 falls through to the default of true.
                                if (pCastleHitsActual.iHitsAllowed > pCastleHitsGoal.iHitsAllowed)
                                {
                                    return false;
                                }
                            }
                        }
                        break;
                    case StatisticsDataTypes.COINS_COLLECTED:
                        {
                            StatisticsDataTypes.CoinsCollected  pCoinsCollectedGoal     = (StatisticsDataTypes.CoinsCollected)pEventGoal;
                            StatisticsDataTypes.CoinsCollected  pCoinsCollectedActual   = (StatisticsDataTypes.CoinsCollected)m_pData[i];

                            if (pCoinsCollectedActual.iCoinsNeeded >= pCoinsCollectedGoal.iCoinsNeeded)
                            {
                                return true;
                            }
                        }
                        break;
                    case StatisticsDataTypes.TORCHES_EXTINGUISHED:
                        {
                            StatisticsDataTypes.TorchesExtinguished  pTorchesGoal       = (StatisticsDataTypes.TorchesExtinguished)pEventGoal;
                            StatisticsDataTypes.TorchesExtinguished  pTorchesActual     = (StatisticsDataTypes.TorchesExtinguished)m_pData[i];

                            // Reaching the goal count returns false. Below it, the constructor's
                            // default of true applies: for example, 4 torches against a goal of 5
                            // returns true.
                            if (pTorchesActual.iTorches >= pTorchesGoal.iTorches)
                            {
                                return false;
                            }
                        }
                        break;
                    case StatisticsDataTypes.ENEMY_HIT_WITH_WEAPON:
                        {
                            StatisticsDataTypes.EnemyHitWithWeapon  pEnemyHitGoal       = (StatisticsDataTypes.EnemyHitWithWeapon)pEventGoal;
                            StatisticsDataTypes.EnemyHitWithWeapon  pEnemyHitActual     = (StatisticsDataTypes.EnemyHitWithWeapon)m_pData[i];

                            if (pEnemyHitActual.eEnemyType == pEnemyHitGoal.eEnemyType)
                            {
                                // A goal with WeaponTypes.Any matches a record for any weapon on
                                // the same enemy type. Records are kept per weapon, so their hits
                                // are summed.
                                if (pEnemyHitActual.eWeapon == pEnemyHitGoal.eWeapon || pEnemyHitGoal.eWeapon == WeaponTypes.Any)
                                {
                                    // iEnemyHits is declared outside the loop. For example, an Any
                                    // goal of 5 with records of 3 and 2 for two weapons reaches 5
                                    // at the second record.
                                    iEnemyHits += pEnemyHitActual.iHit;
                                    if (iEnemyHits >= pEnemyHitGoal.iHit)
                                    {
                                        // With bCompleteIfOver false, reaching iHit is a breach
                                        // and returns false. Staying below it leaves the default
                                        // of true set by the constructor.
                                        if (pEnemyHitGoal.bCompleteIfOver == true)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case StatisticsDataTypes.HOG_DWARF_KNOCK_OFF:
                        {
                            StatisticsDataTypes.HogDwarfKnockOff    pDwarfKnockedOffGoal        = (StatisticsDataTypes.HogDwarfKnockOff)pEventGoal;
                            StatisticsDataTypes.HogDwarfKnockOff    pDwarfKnockedOffActual      = (StatisticsDataTypes.HogDwarfKnockOff)m_pData[i];

                            if (pDwarfKnockedOffActual.iKnockedOff >= pDwarfKnockedOffGoal.iKnockedOff)
                            {
                                return true;
                            }
                        }
                        break;
                    case StatisticsDataTypes.ACCURACY:
                        {
                            StatisticsDataTypes.Accuracy    pAccuracyGoal       = (StatisticsDataTypes.Accuracy)pEventGoal;
                            StatisticsDataTypes.Accuracy    pAccuracyActual     = (StatisticsDataTypes.Accuracy)m_pData[i];

                            float fAccuracy = 0;

                            // Checking iHits first also avoids 0/0 when no shots are recorded;
                            // with zero hits, accuracy stays 0.
                            if (pAccuracyActual.iHits > 0)
                            {
                                fAccuracy = (float)pAccuracyActual.iHits / (float)(pAccuracyActual.iHits + pAccuracyActual.iMisses);
                                fAccuracy *= 100;
                            }

                            // The goal's iHits is a percentage threshold. For example, 3 hits and
                            // 1 miss give 75, which meets any goal of 75 or less.
                            if (fAccuracy >= pAccuracyGoal.iHits)
                            {
                                return true;
                            }
                        }
                        break;
                }
            }
        }

        // Event not yet registered in statistics, if it defaults to true then send in time
        if (pEventGoal.bDefaultToTrue == true)
        {
            return true;
        }

        // Also reached by goals whose matching records did not meet them: for example, a score of
        // 40 against a goal of 50.
        return false;
    }

    /// <summary>
    /// Returns the stored record a goal is compared against. Keyed types match on type plus the
    /// same key UpdateData uses, and other types return the first record of that type. The result
    /// is the live stored instance, so later updates change it. When nothing matches, a new
    /// DummyStatistic is returned rather than null.
    /// </summary>
    public StatisticsDataTypes.StatisticData GetClosestStatistic(StatisticsDataTypes.StatisticData pStat)
    {
        for (int i = 0; i < m_pData.Count; i++)
        {
            if (pStat.strType == m_pData[i].strType)
            {
                switch (pStat.strType)
                {
                    case StatisticsDataTypes.ENEMY_DEFEATED:
                        {
                            StatisticsDataTypes.EnemyDefeatedStatistic pOtherStat   = (StatisticsDataTypes.EnemyDefeatedStatistic)pStat;
                            StatisticsDataTypes.EnemyDefeatedStatistic pThisStat    = (StatisticsDataTypes.EnemyDefeatedStatistic)m_pData[i];

                            if (pThisStat.eEnemyType == pOtherStat.eEnemyType)
                            {
                                return m_pData[i];
                            }
                        }
                        break;
                    case StatisticsDataTypes.WEAPON_FIRED:
                        {
                            StatisticsDataTypes.WeaponFired pOtherStat   = (StatisticsDataTypes.WeaponFired)pStat;
                            StatisticsDataTypes.WeaponFired pThisStat    = (StatisticsDataTypes.WeaponFired)m_pData[i];

                            if (pThisStat.strWeaponType == pOtherStat.strWeaponType)
                            {
                                return m_pData[i];
                            }
                        }
                        break;
                    case StatisticsDataTypes.CASTLE_HITS:
                        {
                            StatisticsDataTypes.CastleHits pOtherStat   = (StatisticsDataTypes.CastleHits)pStat;
                            StatisticsDataTypes.CastleHits pThisStat    = (StatisticsDataTypes.CastleHits)m_pData[i];

                            if (pThisStat.strAttackType == pOtherStat.strAttackType)
                            {
                                return m_pData[i];
                            }
                        }
                        break;
                    case StatisticsDataTypes.ENEMY_HIT_WITH_WEAPON:
                        {
                            StatisticsDataTypes.EnemyHitWithWeapon pOtherStat   = (StatisticsDataTypes.EnemyHitWithWeapon)pStat;
                            StatisticsDataTypes.EnemyHitWithWeapon pThisStat    = (StatisticsDataTypes.EnemyHitWithWeapon)m_pData[i];

                            if (pThisStat.eEnemyType == pOtherStat.eEnemyType &&
                                pThisStat.eWeapon == pOtherStat.eWeapon)
                            {
                                return m_pData[i];
                            }
                        }
                        break;
                    default:
                        // For types without a key, the first stored record of that type is
                        // returned. Merged types hold only one such record.
                        return m_pData[i];
                }
            }
        }

        return new StatisticsDataTypes.DummyStatistic();
    }
}
