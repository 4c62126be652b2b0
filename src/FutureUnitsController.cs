/*
 * Colours the menu's unit models according to the player's highest score, and sends the unlocked
 * units into battle. On Start it waits until the Manager singleton stops initialising, retrying
 * every 0.1 seconds. It then picks one of eleven score bands, set 500 points apart, and assigns a
 * material to every skinned and plain renderer array: unlocked units get their coloured material
 * and locked ones get black. MoveToBattle uses the same thresholds to choose which
 * MenuUnitMoveToBattle scripts receive OnBattleTransition. The two methods read the score
 * separately, so a threshold changed in one must be changed in the other to keep looks and
 * transitions in step.
 */
using UnityEngine;

public class FutureUnitsController : MonoBehaviour
{
    [Header ("Mesh Renderers")]
    public SkinnedMeshRenderer[] cavalryRiderSkin;
    public SkinnedMeshRenderer[] cavalryHorseSkin;
    public SkinnedMeshRenderer[] shakespeareSkin;
    public SkinnedMeshRenderer[] workerSkin;
    public SkinnedMeshRenderer[] catapultSkin;
    public SkinnedMeshRenderer[] healerSkin;
    public SkinnedMeshRenderer[] ramSkin;
    public SkinnedMeshRenderer[] assassinSkin;
    public SkinnedMeshRenderer[] ballistaBaseSkin;
    public SkinnedMeshRenderer[] ballistaCrossbowSkin;
    public SkinnedMeshRenderer[] mageSkin;

    [Space (20)]
    public MeshRenderer[] cavalryRiderHands;
    public MeshRenderer[] shakespeareHands;
    public MeshRenderer[] workerHands;
    public MeshRenderer[] catapultHands;
    public MeshRenderer[] healerHands;
    public MeshRenderer[] mageHands;
    public MeshRenderer[] barrelHands;

    [Header("Materials")]
    public Material blackMaterial;
    public Material blueMaterial;
    public Material horseMaterial;
    public Material assassinMaterial;
    public Material ballistaCrossbowMaterial;
    public Material barrelMaterial;

    [Header("Scripts")]
    public MenuUnitMoveToBattle swordsmanMove;
    public MenuUnitMoveToBattle archerMove;
    public MenuUnitMoveToBattle cavalryMove;
    public MenuUnitMoveToBattle shakespeareMove;
    public MenuUnitMoveToBattle workerMove;
    public MenuUnitMoveToBattle catapultMove;
    public MenuUnitMoveToBattle healerMove;
    public MenuUnitMoveToBattle ramMove;
    public MenuUnitMoveToBattle assassinMove;
    public MenuUnitMoveToBattle ballistaMove;
    public MenuUnitMoveToBattle mageMove;
    public MenuUnitMoveToBattle barrelMove;

    private void Start()
    {
        // Materials are set only here at start-up. Within this class, only Start and
        // OnSaveLoaded's own Invoke retry call it, so a later score change is not shown until
        // something calls it again.
        OnSaveLoaded();
    }

    /// <summary>
    /// Calls OnBattleTransition on each unit the highest score has unlocked. Unlike OnSaveLoaded,
    /// this method does not check isInitialisation, so it uses whatever getHighestScoreReached
    /// returns at the moment of the call.
    /// </summary>
    public void MoveToBattle()
    {
        // These two are called unconditionally, so they transition even at a score of zero.
        swordsmanMove.OnBattleTransition();
        archerMove.OnBattleTransition();
        // Each nested check unlocks one more unit per 500 points, and a failed check skips every
        // unit nested below it. For example, a score of 2200 passes 500, 1000, 1500 and 2000,
        // moving cavalry, shakespeare, worker and catapult, then fails 2500 and stops.
        if (Manager.instance.getHighestScoreReached() >= 500)
        {
            cavalryMove.OnBattleTransition();
            if (Manager.instance.getHighestScoreReached() >= 1000)
            {
                shakespeareMove.OnBattleTransition();
                if (Manager.instance.getHighestScoreReached() >= 1500)
                {
                    workerMove.OnBattleTransition();
                    if (Manager.instance.getHighestScoreReached() >= 2000)
                    {
                        catapultMove.OnBattleTransition();
                        if (Manager.instance.getHighestScoreReached() >= 2500)
                        {
                            healerMove.OnBattleTransition();
                            if (Manager.instance.getHighestScoreReached() >= 3000)
                            {
                                ramMove.OnBattleTransition();
                                if (Manager.instance.getHighestScoreReached() >= 3500)
                                {
                                    assassinMove.OnBattleTransition();
                                    if (Manager.instance.getHighestScoreReached() >= 4000)
                                    {
                                        ballistaMove.OnBattleTransition();
                                        if (Manager.instance.getHighestScoreReached() >= 4500)
                                        {
                                            // At 4500 the mage joins, matching the band in
                                            // OnSaveLoaded where mage renderers first turn blue.
                                            mageMove.OnBattleTransition();
                                            if (Manager.instance.getHighestScoreReached() >= 5000)
                                            {
                                                // The barrel is the last unit, needing 5000. This
                                                // matches the final else branch, the only one that
                                                // gives barrelHands its own material.
                                                barrelMove.OnBattleTransition();
                                            }
                                        }
                                    }
                                    
                                }


                            }


                        }


                    }


                }


            }


        }

    }

    /// <summary>
    /// Assigns mat to every renderer in the array by index. An empty array leaves everything
    /// unchanged.
    /// </summary>
    void SetSkinnedMeshRendMaterial(SkinnedMeshRenderer[] meshRend, Material mat)
    {
        for (int i = 0; i < meshRend.Length; i++)
        {
            // This sets the renderer's material property, so only the first material slot of each
            // renderer is replaced.
            meshRend[i].material = mat;
        }
    }


    /// <summary>
    /// This is the same loop for plain MeshRenderer arrays, used here only for the hand parts.
    /// </summary>
    void SetMeshRendMaterial(MeshRenderer[] meshRend, Material mat)
    {
        for (int i = 0; i < meshRend.Length; i++)
        {
            meshRend[i].material = mat;
        }
    }

    /// <summary>
    /// Chooses the score band and sets all eighteen renderer arrays. Each branch assigns every
    /// array, so the outcome never depends on what materials were set before.
    /// </summary>
    void OnSaveLoaded()
    {
        // The score is read only once Manager reports it has finished initialising. Until then the
        // method reschedules itself and returns without touching any renderer.
        if (Manager.instance.isInitialisation)
        {
            // Invoke looks the method up by its string name, so renaming OnSaveLoaded without
            // updating this string silently stops the retry. It repeats every 0.1 seconds for as
            // long as isInitialisation stays true.
            Invoke("OnSaveLoaded", 0.1f);
            return;
        }

        // The bands are tested from the lowest upward, so the first threshold the score is below
        // selects the branch. For example, 3700 fails every test through 3500, lands in the
        // under-4000 branch, and colours units up to the assassin. A score of exactly 500 skips
        // this branch, because the test is strictly less than.
        if (Manager.instance.getHighestScoreReached() < 500)
        { //if player hasn't reached threshold for unit select black on all
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blackMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blackMaterial);
            SetMeshRendMaterial(shakespeareHands, blackMaterial);
            SetMeshRendMaterial(workerHands, blackMaterial);
            SetMeshRendMaterial(catapultHands, blackMaterial);
            SetMeshRendMaterial(healerHands, blackMaterial);
            SetMeshRendMaterial(mageHands, blackMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);
        }
        else if (Manager.instance.getHighestScoreReached() < 1000)
        { // if player reached 500 then cav can be set blue, if reached 1000 shake can be blue on others still black
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            // The horse parts take horseMaterial rather than blue whenever cavalry is unlocked, in
            // this band and every higher one.
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blackMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blackMaterial);
            SetMeshRendMaterial(workerHands, blackMaterial);
            SetMeshRendMaterial(catapultHands, blackMaterial);
            SetMeshRendMaterial(healerHands, blackMaterial);
            SetMeshRendMaterial(mageHands, blackMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);
        }
        else if (Manager.instance.getHighestScoreReached() < 1500)
        {
            // From 1000 to 1499, shakespeare's skin and hands turn blue next to cavalry's, and the
            // remaining units stay black.
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blackMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blueMaterial);
            SetMeshRendMaterial(workerHands, blackMaterial);
            SetMeshRendMaterial(catapultHands, blackMaterial);
            SetMeshRendMaterial(healerHands, blackMaterial);
            SetMeshRendMaterial(mageHands, blackMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);
        }
        else if (Manager.instance.getHighestScoreReached() < 2000)
        {
            // From 1500 to 1999, the worker is added, both its skin and its hands.
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blackMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blueMaterial);
            SetMeshRendMaterial(workerHands, blueMaterial);
            SetMeshRendMaterial(catapultHands, blackMaterial);
            SetMeshRendMaterial(healerHands, blackMaterial);
            SetMeshRendMaterial(mageHands, blackMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);
        }
        else if (Manager.instance.getHighestScoreReached() < 2500)
        {
            // From 2000 to 2499, the catapult is added.
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blackMaterial);


            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blueMaterial);
            SetMeshRendMaterial(workerHands, blueMaterial);
            SetMeshRendMaterial(catapultHands, blueMaterial);
            SetMeshRendMaterial(healerHands, blackMaterial);
            SetMeshRendMaterial(mageHands, blackMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);
        }
        else if (Manager.instance.getHighestScoreReached() < 3000)
        {
            // From 2500 to 2999, the healer is added.
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blackMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blueMaterial);
            SetMeshRendMaterial(workerHands, blueMaterial);
            SetMeshRendMaterial(catapultHands, blueMaterial);
            SetMeshRendMaterial(healerHands, blueMaterial);
            SetMeshRendMaterial(mageHands, blackMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);
        }
        else if (Manager.instance.getHighestScoreReached() < 3500)
        {
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blueMaterial);
            // From 3000 to 3499, the ram turns blue. The ram has no hands array, so only its skin
            // changes.
            SetSkinnedMeshRendMaterial(ramSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blackMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blueMaterial);
            SetMeshRendMaterial(workerHands, blueMaterial);
            SetMeshRendMaterial(catapultHands, blueMaterial);
            SetMeshRendMaterial(healerHands, blueMaterial);
            SetMeshRendMaterial(mageHands, blackMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);
        }
        else if (Manager.instance.getHighestScoreReached() < 4000)
        {
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blueMaterial);
            // From 3500, the assassin uses its own material instead of blue. It also has no hands
            // array.
            SetSkinnedMeshRendMaterial(assassinSkin, assassinMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, blackMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blackMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blueMaterial);
            SetMeshRendMaterial(workerHands, blueMaterial);
            SetMeshRendMaterial(catapultHands, blueMaterial);
            SetMeshRendMaterial(healerHands, blueMaterial);
            SetMeshRendMaterial(mageHands, blackMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);

        }
        else if (Manager.instance.getHighestScoreReached() < 4500)
        {
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, assassinMaterial);
            // From 4000, the ballista is unlocked, with a blue base and a separate crossbow
            // material. Neither part has a hands array.
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, ballistaCrossbowMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blackMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blueMaterial);
            SetMeshRendMaterial(workerHands, blueMaterial);
            SetMeshRendMaterial(catapultHands, blueMaterial);
            SetMeshRendMaterial(healerHands, blueMaterial);
            SetMeshRendMaterial(mageHands, blackMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);
        }
        else if (Manager.instance.getHighestScoreReached() < 5000)
        {
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, assassinMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, ballistaCrossbowMaterial);
            // From 4500 to 4999, the mage turns blue, both skin and hands. Only barrelHands stays
            // black.
            SetSkinnedMeshRendMaterial(mageSkin, blueMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blueMaterial);
            SetMeshRendMaterial(workerHands, blueMaterial);
            SetMeshRendMaterial(catapultHands, blueMaterial);
            SetMeshRendMaterial(healerHands, blueMaterial);
            SetMeshRendMaterial(mageHands, blueMaterial);
            SetMeshRendMaterial(barrelHands, blackMaterial);
        }
        else
        {
            SetSkinnedMeshRendMaterial(cavalryRiderSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(cavalryHorseSkin, horseMaterial);
            SetSkinnedMeshRendMaterial(shakespeareSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(workerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(catapultSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(healerSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(ramSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(assassinSkin, assassinMaterial);
            SetSkinnedMeshRendMaterial(ballistaBaseSkin, blueMaterial);
            SetSkinnedMeshRendMaterial(ballistaCrossbowSkin, ballistaCrossbowMaterial);
            SetSkinnedMeshRendMaterial(mageSkin, blueMaterial);

            SetMeshRendMaterial(cavalryRiderHands, blueMaterial);
            SetMeshRendMaterial(shakespeareHands, blueMaterial);
            SetMeshRendMaterial(workerHands, blueMaterial);
            SetMeshRendMaterial(catapultHands, blueMaterial);
            SetMeshRendMaterial(healerHands, blueMaterial);
            SetMeshRendMaterial(mageHands, blueMaterial);
            // The barrel's hands use barrelMaterial rather than the shared blue.
            SetMeshRendMaterial(barrelHands, barrelMaterial);
        }
    }
}
