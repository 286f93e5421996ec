/*
 * Three-slot carousel bar showing the previous, current and next weapon. A click on ClickArea or a
 * cycle request from the input starts the bar animation. The animation's OnCycle event then runs
 * CycleWeapon and redraws the slots from the player's pending weapon, so a cycled weapon changes
 * only when the animation reaches that point. A direct ChangeWeapon from the input changes the
 * weapon without redrawing the slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIComponentWeaponBarRotate : UIComponentWeaponBar
{
    private enum ButtonPositions { Previous, Current, Next };

    private class WeaponBarButton
    {
        /// <summary>
        /// Takes the Weapon child's image; the sprite is looked up in the InGameUI sheet by the
        /// weapon's enum name.
        /// </summary>
        public Image pImage;
        public WeaponBarButton(Transform pButton)
        {
            pImage = pButton.FindChild("Weapon").GetComponent<Image>();
        }

        public void SetWeapon(WeaponTypes eWeapon)
        {
            Sprite pWeaponSprite = HelperFuncs.GetSpriteInSpriteSheet("InGameUI", eWeapon.ToString());
            pImage.sprite = pWeaponSprite;
        }
    }

    private UIComponentWeaponBarInput m_pInput;
    private UIComponentWeaponBarRotateAnimationListener m_pBarAnims;

    /// <summary>
    /// Indexed by casting ButtonPositions, so Previous, Current and Next map to 0, 1 and 2.
    /// </summary>
    private WeaponBarButton[] m_pWeaponButtons = new WeaponBarButton[3];

    public UIComponentWeaponBarRotate(IWeaponEquipper pPlayer, LevelData.Level pCurrentLevel) : base(pPlayer, pCurrentLevel, "UIContainer/BottomMidUI/WeaponBarRotate")
    {
        SetUpAndEnableUI();
        // Runs after setup because the slot buttons are created there.
        UpdateImages(m_pPlayer.GetWeapon());
    }

    private void SetUpAndEnableUI()
    {
        TryEnableBar();

        m_pInput = UIComponentWeaponBarInputResourceLocator.GetInput(m_pBarUI);
        m_pInput.ChangeWeapon += ChangeWeapon;
        m_pInput.CycleWeapon += StartWeaponCycle;
        Button pClickArea = m_pBarUI.FindChild("ClickArea").GetComponent<Button>();
        pClickArea.onClick.AddListener(() => StartWeaponCycle());
        m_pBarAnims = m_pBarUI.GetComponent<UIComponentWeaponBarRotateAnimationListener>();
        m_pBarAnims.OnCycle += () => { OnWeaponCycleAnimation(); };
        SetUpWeaponButtons(m_pBarUI);
    }

    private void OnWeaponCycleAnimation()
    {
        CycleWeapon();
        // Redraws from the pending weapon, the same value CycleWeapon advances from.
        UpdateImages(m_pPlayer.GetPendingWeapon());
    }

    /*
     * Start the bar animation, which calls OnWeaponCycleAnimation() through OnCycle
     */
    private void StartWeaponCycle()
    {
        m_pBarAnims.StartCycle();
    }

    /*
     * Get references to the images and assign them to their button
     */
    private void SetUpWeaponButtons(Transform pWeaponBar)
    {
        WeaponBarButton pLeftButton = new WeaponBarButton(pWeaponBar.FindChild("EquippedWeapon/PreviousWeapon"));
        m_pWeaponButtons[(int)ButtonPositions.Previous] = pLeftButton;

        WeaponBarButton pCurrentButton = new WeaponBarButton(pWeaponBar.FindChild("EquippedWeapon/Graphic"));
        m_pWeaponButtons[(int)ButtonPositions.Current] = pCurrentButton;

        WeaponBarButton pRightButton = new WeaponBarButton(pWeaponBar.FindChild("EquippedWeapon/NextWeapon"));
        m_pWeaponButtons[(int)ButtonPositions.Next] = pRightButton;
    }

    public override void Update(float fDelta)
    {
        m_pInput.Update(fDelta);
    }

    private void UpdateImages(WeaponTypes eCurrent)
    {
        // With only Arrow and ArrowAltFire enabled and Arrow current, both neighbours resolve to
        // ArrowAltFire.
        WeaponTypes ePrev = GetPreviousEnabledWeapon(eCurrent, GetEnabledWeapons());
        m_pWeaponButtons[(int)ButtonPositions.Previous].SetWeapon(ePrev);

        m_pWeaponButtons[(int)ButtonPositions.Current].SetWeapon(eCurrent);

        WeaponTypes eNext = GetNextEnabledWeaponAfter(eCurrent, GetEnabledWeapons());
        m_pWeaponButtons[(int)ButtonPositions.Next].SetWeapon(eNext);
    }
}
