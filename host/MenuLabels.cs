/*
 * Puts twenty-four labels under the given banner. Each label carries one text-setting script and
 * is named after that script without its Set prefix. Build itself gives none of them any text.
 */
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The game's help banner: one label for each Set…Text script not placed on another screen.
    /// Each takes its translated text in Start, the first time the banner is shown.
    /// </summary>
    public static class MenuLabels
    {
        /// <summary>
        /// MenuScene.BuildCanvas calls this with its Banner object, which it deactivates before the
        /// call, so none of these labels is active until that banner is activated.
        /// </summary>
        public static void Build(Transform banner)
        {
            // The order of these calls only sets the order of the banner's children. No label here
            // is stored in any other component's field.
            SceneKit.Label<SetAttributesInformationText>("AttributesInformationText", banner);
            SceneKit.Label<SetBonusesInformationText>("BonusesInformationText", banner);
            SceneKit.Label<SetBonusesText>("BonusesText", banner);
            SceneKit.Label<SetCharityInformationText>("CharityInformationText", banner);
            SceneKit.Label<SetChestDropsInformationText>("ChestDropsInformationText", banner);
            SceneKit.Label<SetChestInformationText>("ChestInformationText", banner);
            SceneKit.Label<SetControlsInformation>("ControlsInformation", banner);
            SceneKit.Label<SetControlsText>("ControlsText", banner);
            SceneKit.Label<SetCreditsInformationText>("CreditsInformationText", banner);
            SceneKit.Label<SetCurrencyInformationText>("CurrencyInformationText", banner);
            SceneKit.Label<SetHowToPlayText>("HowToPlayText", banner);
            SceneKit.Label<SetHowToWinInformationText>("HowToWinInformationText", banner);
            SceneKit.Label<SetHowToWinText>("HowToWinText", banner);
            SceneKit.Label<SetPreambleCreditsInformationText>("PreambleCreditsInformationText", banner);
            SceneKit.Label<SetRecruitmentInformationText>("RecruitmentInformationText", banner);
            SceneKit.Label<SetReplaceInformationText>("ReplaceInformationText", banner);
            SceneKit.Label<SetReplaceQuestionText>("ReplaceQuestionText", banner);
            SceneKit.Label<SetReturnText>("ReturnText", banner);
            SceneKit.Label<SetSpecialsInformationText>("SpecialsInformationText", banner);
            SceneKit.Label<SetStoreInformationText>("StoreInformationText", banner);
            SceneKit.Label<SetUpgradeQuestionText>("UpgradeQuestionText", banner);
            SceneKit.Label<SetUpgradingInformationText>("UpgradingInformationText", banner);
            SceneKit.Label<SetWelcomeInformationText>("WelcomeInformationText", banner);
            SceneKit.Label<SetWhatsThisText>("WhatsThisText", banner);
        }
    }
}
