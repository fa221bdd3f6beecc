/*
 * Resolves names to UISymbol objects built from Icon values held in static properties of
 * ViewKit.Properties.Resources, keeping each result in one shared dictionary. The public static
 * fields resolve their literal names while the class initializes, Symbol(string) resolves any name
 * at runtime, and Symbol(Kind) turns an enum member into its declared name and hands it to
 * Symbol(string). All three routes end in SymbolOrEmpty, which locks the cache, uses reflection
 * only on a miss, and caches a placeholder when no Icon is found, so each name is probed at most
 * once. Fields may hold such a placeholder, while both Symbol overloads return null instead.
 */
using System;
using System.Collections.Generic;

namespace ViewKit
{
  /// <summary>
  /// A helper class for accessing a UISymbols.
  /// </summary>
  /// <description>
  /// It allows both for static compile-time safe access and runtime acccess.
  /// </description>
  public static class UISymbols
  {
    /// <summary>
    /// Kind gives compile-time names to Symbol(Kind), which passes a member through Enum.GetName
    /// and then looks that exact text up as a property name on ViewKit.Properties.Resources. A
    /// member therefore yields an icon only if its spelling, including case and underscores,
    /// matches a resource property, because the reflection call is made without IgnoreCase. Members
    /// carry no explicit values, so the compiler numbers them from 0 in declaration order, and
    /// inserting or removing a member shifts the number of every member that follows it.
    /// </summary>
    public enum Kind
    {
      /// <summary>
      /// Worked numbers: AddFolder_Color is 0, AddFolder_Solid_Template is 1,
      /// AddFolder_Stroke_Template is 2 and Add_Color is 3. Because these numbers come only from
      /// position, any integer form of a Kind kept outside the running process would name a
      /// different symbol once the list is reordered, while the name-based lookup done by
      /// Symbol(Kind) is unaffected by position.
      /// </summary>
      AddFolder_Color,
      AddFolder_Solid_Template,
      AddFolder_Stroke_Template,
      /// <summary>
      /// These members show how the template flag is derived: SymbolOrEmpty passes
      /// name.EndsWith("_Template") to the UISymbol constructor, so Add_Color is built with false,
      /// and Add_Solid_Template and Add_Stroke_Template are built with true. The ending of the name
      /// is the only input to that flag; nothing about the icon resource itself is examined when
      /// the flag is chosen.
      /// </summary>
      Add_Color,
      Add_Solid_Template,
      Add_Stroke_Template,
      /// <summary>
      /// Appleid2_Color and Appleid_Color are separate keys. The cache uses the default string
      /// comparer, which compares whole strings character by character, so the digit is part of the
      /// key and each spelling gets its own reflection lookup and its own cache entry.
      /// </summary>
      Appleid2_Color,
      Appleid_Color,
      Appleid_Solid_Template,
      Appleid_Stroke_Template,
      Apps_Color,
      Apps_Solid_Template,
      Apps_Stroke_Template,
      Archive_Color,
      Archive_Solid_Template,
      Archive_Stroke_Template,
      /// <summary>
      /// This group has only stroke variants. Every member is resolved purely by its own name, so
      /// having no _Color or _Solid_Template sibling does not affect the lookup; asking at runtime
      /// for a sibling name that Resources does not define simply caches a placeholder, and Symbol
      /// returns null for it.
      /// </summary>
      ArrowADown_Stroke_Template,
      ArrowALeft_Stroke_Template,
      ArrowARight_Stroke_Template,
      ArrowAUp_Stroke_Template,
      ArrowFrameDown2_Color,
      ArrowFrameDown2_Solid_Template,
      ArrowFrameDown_Color,
      ArrowFrameDown_Solid_Template,
      ArrowFrameLeft2_Color,
      ArrowFrameLeft2_Solid_Template,
      ArrowFrameLeft_Color,
      ArrowFrameLeft_Solid_Template,
      ArrowFrameRight2_Color,
      ArrowFrameRight2_Solid_Template,
      ArrowFrameRight_Color,
      ArrowFrameRight_Solid_Template,
      ArrowFrameUp2_Color,
      ArrowFrameUp2_Solid_Template,
      /// <summary>
      /// ArrowFrameLeft2_Stroke_Template sits among the ArrowFrameUp entries rather than beside the
      /// other Left members. Its position only decides its numeric value, 34 here counted from
      /// AddFolder_Color at 0; Symbol(Kind) still turns it into the string
      /// "ArrowFrameLeft2_Stroke_Template" and resolves it exactly like any other member.
      /// </summary>
      ArrowFrameLeft2_Stroke_Template,
      ArrowFrameUp_Color,
      ArrowFrameUp_Solid_Template,
      ArrowLongDown_Stroke_Template,
      ArrowLongLeft_Stroke_Template,
      ArrowLongRight_Stroke_Template,
      ArrowLongUp_Stroke_Template,
      /// <summary>
      /// ArrowSideLeft_Template has neither a Solid nor a Stroke part, yet it still ends in
      /// "_Template", so its cached UISymbol is built with the template flag set to true. The flag
      /// test looks only at the last nine characters of the name, the underscore followed by
      /// "Template".
      /// </summary>
      ArrowSideLeft_Template,
      ArrowSideRight_Template,
      /// <summary>
      /// AskAi has four variants. AskAi_Frame_Template, AskAi_Solid_Template and
      /// AskAi_Stroke_Template all satisfy the EndsWith test and are built with true, while
      /// AskAi_Color is built with false. Any further variant gets the flag set only if its name
      /// keeps "_Template" as its final characters; a suffix such as "_Frame" alone would leave it
      /// false.
      /// </summary>
      AskAi_Color,
      AskAi_Frame_Template,
      AskAi_Solid_Template,
      AskAi_Stroke_Template,
      Attachment_Color,
      Attachment_Solid_Template,
      Attachment_Stroke_Template,
      AttentionRomb_Color,
      AttentionRomb_Solid_Template,
      AttentionRomb_Stroke_Template,
      Attention_Color,
      Attention_Solid_Template,
      Attention_Stroke_Template,
      /// <summary>
      /// Like most groups, the Backup members come in Color, Solid and Stroke triples, and each of
      /// the three is its own cache key. The first request for each runs one reflection lookup
      /// under the cache lock; later requests for the same member, whether through Kind, a string
      /// or a field, are served from the dictionary without reflection.
      /// </summary>
      BackupAdd_Color,
      BackupAdd_Solid_Template,
      BackupAdd_Stroke_Template,
      BackupCheck_Color,
      BackupCheck_Solid_Template,
      BackupCheck_Stroke_Template,
      BackupCloud_Color,
      BackupCloud_Solid_Template,
      BackupCloud_Stroke_Template,
      BackupDetached_Color,
      BackupDetached_Solid_Template,
      BackupDetached_Stroke_Template,
      BackupDownOld_Color,
      BackupDownOld_Solid_Template,
      BackupDownOld_Stroke_Template,
      BackupEditable_Color,
      BackupEditable_Solid_Template,
      BackupEditable_Stroke_Template,
      BackupExport_Color,
      BackupExport_Solid_Template,
      BackupExport_Stroke_Template,
      BackupFull_Color,
      BackupFull_Solid_Template,
      BackupFull_Stroke_Template,
      BackupMoveToOld_Color,
      BackupMoveToOld_Solid_Template,
      BackupMoveToOld_Stroke_Template,
      BackupNumber_Color,
      BackupNumber_Solid_Template,
      BackupNumber_Stroke_Template,
      BackupPartial_Color,
      BackupPartial_Solid_Template,
      BackupPartial_Stroke_Template,
      BackupTime_Color,
      BackupTime_Solid_Template,
      BackupTime_Stroke_Template,
      BackupUnlim_Color,
      BackupUnlim_Solid_Template,
      BackupUnlim_Stroke_Template,
      BackupWifi_Color,
      BackupWifi_Solid_Template,
      BackupWifi_Stroke_Template,
      Backup_Color,
      Backup_Solid_Template,
      Backup_Stroke_Template,
      /// <summary>
      /// Battery levels are spelled into the name, so a caller that builds a name from a number,
      /// for example "Battery" + 40 + "_Template", can reach Battery40_Template through
      /// Symbol(string) at runtime. A level with no member here, such as 45, gives
      /// "Battery45_Template"; unless Resources defines a property by that name, a placeholder is
      /// cached for it and Symbol returns null.
      /// </summary>
      Battery0_Color,
      Battery0_Template,
      Battery100_Color,
      Battery100_Template,
      Battery10_Color,
      Battery10_Template,
      Battery20_Color,
      Battery20_Template,
      Battery30_Color,
      Battery30_Template,
      Battery40_Color,
      Battery40_Template,
      Battery50_Color,
      Battery50_Template,
      Battery60_Color,
      Battery60_Template,
      Battery70_Color,
      Battery70_Template,
      Battery80_Color,
      Battery80_Template,
      Battery90_Color,
      Battery90_Template,
      /// <summary>
      /// BatteryBaseCharging_Color and BatteryBase_Color have no _Template counterpart. Both end in
      /// _Color, so their symbols are built with the template flag off, and no template form of
      /// them can be requested through Kind.
      /// </summary>
      BatteryBaseCharging_Color,
      BatteryBase_Color,
      /// <summary>
      /// The full charging level is spelled BatteryCharge100 here, while the other charging levels
      /// are spelled BatteryCharging followed by the number. A runtime name composed as
      /// "BatteryCharging" + 100 + "_Template" therefore does not match this member, and the lookup
      /// only succeeds if Resources happens to define that exact property.
      /// </summary>
      BatteryCharge100_Color,
      BatteryCharge100_Template,
      BatteryCharging0_Color,
      BatteryCharging0_Template,
      BatteryCharging10_Color,
      BatteryCharging10_Template,
      BatteryCharging20_Color,
      BatteryCharging20_Template,
      BatteryCharging30_Color,
      BatteryCharging30_Template,
      BatteryCharging40_Color,
      BatteryCharging40_Template,
      BatteryCharging50_Color,
      BatteryCharging50_Template,
      BatteryCharging60_Color,
      BatteryCharging60_Template,
      BatteryCharging70_Color,
      BatteryCharging70_Template,
      BatteryCharging80_Color,
      BatteryCharging80_Template,
      BatteryCharging90_Color,
      BatteryCharging90_Template,
      Blueprint2X_Color,
      Blueprint2X_Solid_Template,
      Blueprint2X_Stroke_Template,
      /// <summary>
      /// Blueprints and the Blueprints members that follow carry no suffix at all, so
      /// EndsWith("_Template") is false and their symbols are built with the flag off. The same
      /// rule applies further down to bare names such as Checkbox, CommonTransparent, Radio,
      /// StatusSpinner and ToggleOn.
      /// </summary>
      Blueprints,
      BlueprintsBackups,
      BlueprintsBulk,
      BlueprintsManageApps,
      BlueprintsMdmEnrollment,
      BlueprintsProfiles,
      BlueprintsSecurity,
      BlueprintsSupervision,
      Briefcase_Color,
      Briefcase_Solid_Template,
      Briefcase_Stroke_Template,
      Calendar_Color,
      Calendar_Solid_Template,
      Calendar_Stroke_Template,
      ChargerCable_Color,
      ChargerCable_Solid_Template,
      ChargerCable_Stroke_Template,
      Charger_Color,
      Charger_Solid_Template,
      Charger_Stroke_Template,
      Checkbox,
      CheckboxActive,
      CheckboxHalf,
      Checkmark_Color,
      Checkmark_Solid_Template,
      Checkmark_Stroke_Template,
      ClearCache_Color,
      ClearCache_Stroke_Template,
      Cloud_Frame_Template,
      Cloud_Stroke_Template,
      /// <summary>
      /// Cloud_Color_Stroke contains "_Color" in the middle and ends in "_Stroke". Only the ending
      /// matters to the flag test, so it is built with false, while Cloud_Frame_Template,
      /// Cloud_Stroke_Template and Cloud_Solid_Template around it are built with true.
      /// </summary>
      Cloud_Color_Stroke,
      Cloud_Solid_Template,
      Collapse_Color,
      Collapse_Solid_Template,
      Collapse_Stroke_Template,
      CollapseArrows_Stroke_Template,
      Copy_Color,
      CopyCheckmark_Solid_Template,
      CommonCheckmark_Template,
      CommonCross_Template,
      CommonMinus_Template,
      CommonNavStatus_Template,
      CommonPlus_Template,
      CommonStatusBluetooth_Template,
      CommonStatusSync_Template,
      CommonStatusThunderbolt_Template,
      CommonStatusUsbBold_Template,
      CommonStatusUsbC_Template,
      CommonStatusUsb_Template,
      /// <summary>
      /// The Wi-Fi levels occupy adjacent values: CommonStatusWifi1_Template is 199 and each
      /// following level is one higher, up to 206 for CommonStatusWifi8_Template. Stepping through
      /// them with arithmetic on Kind only works while these eight members stay next to each other
      /// in this list; the name lookup itself does not depend on that.
      /// </summary>
      CommonStatusWifi1_Template,
      CommonStatusWifi2_Template,
      CommonStatusWifi3_Template,
      CommonStatusWifi4_Template,
      CommonStatusWifi5_Template,
      CommonStatusWifi6_Template,
      CommonStatusWifi7_Template,
      CommonStatusWifi8_Template,
      CommonStatusWifiNo_Template,
      CommonStatusWifiSearching_Template,
      CommonStatusWifi_Template,
      CommonTransparent,
      CommonViewColumns_Template,
      CommonViewListed_Template,
      CommonViewPath_Template,
      CommonViewRefresh_Template,
      CommonViewTable_Template,
      CommonViewThumbnails_Template,
      Critical_Color,
      Critical_Solid_Template,
      Critical_Stroke_Template,
      /// <summary>
      /// The bare DatasetApps and its _Solid_Template and _Stroke_Template forms are three
      /// independent cache keys and three independent resource lookups. A miss on one of them does
      /// not fall back to another form, so a caller wanting a substitute has to request it
      /// explicitly and check for null.
      /// </summary>
      DatasetApps,
      DatasetApps_Solid_Template,
      DatasetApps_Stroke_Template,
      DatasetAudiobooks,
      DatasetAudiobooks2,
      DatasetAudiobooks_Solid_Template,
      DatasetAudiobooks_Stroke_Template,
      DatasetBatteryStatus,
      DatasetBatteryStatus_Solid_Template,
      DatasetBatteryStatus_Stroke_Template,
      DatasetBooks,
      DatasetBooks_Solid_Template,
      DatasetBooks_Stroke_Template,
      DatasetBrowseContent,
      DatasetBrowseContent_Solid_Template,
      DatasetBrowseContent_Stroke_Template,
      DatasetCalendar,
      DatasetCalendar_Solid_Template,
      DatasetCalendar_Stroke_Template,
      DatasetConsole,
      DatasetConsole_Solid_Template,
      DatasetConsole_Stroke_Template,
      DatasetExtractor,
      DatasetExtractor_Solid_Template,
      DatasetExtractor_Stroke_Template,
      DatasetFiles,
      DatasetFiles_Solid_Template,
      DatasetFiles_Stroke_Template,
      DatasetFilesystem,
      DatasetFilesystem_Solid_Template,
      DatasetFilesystem_Stroke_Template,
      /// <summary>
      /// DatasetFilesystem_Template stands next to DatasetFilesystem_Solid_Template and
      /// DatasetFilesystem_Stroke_Template; all three end in "_Template" and are built with the
      /// flag set, while the bare DatasetFilesystem is built with it off.
      /// </summary>
      DatasetFilesystem_Template,
      DatasetMessages,
      DatasetMessages_Solid_Template,
      DatasetMessages_Stroke_Template,
      DatasetMusic,
      DatasetMusic_Solid_Template,
      DatasetMusic_Stroke_Template,
      DatasetNotes,
      DatasetNotes_Solid_Template,
      DatasetNotes_Stroke_Template,
      DatasetNotes_Template,
      DatasetPhone,
      DatasetPhone_Solid_Template,
      DatasetPhone_Stroke_Template,
      DatasetPhotos,
      DatasetPhotos_Solid_Template,
      DatasetPhotos_Stroke_Template,
      DatasetPodcasts,
      DatasetPodcasts_Solid_Template,
      DatasetPodcasts_Stroke_Template,
      DatasetProfiles,
      DatasetProfiles_Solid_Template,
      DatasetProfiles_Stroke_Template,
      DatasetQuicktransfer,
      DatasetQuicktransfer_Solid_Template,
      DatasetQuicktransfer_Stroke_Template,
      DatasetRingtones,
      DatasetRingtones_Solid_Template,
      DatasetRingtones_Stroke_Template,
      DatasetSafari,
      DatasetSafariBookmarks,
      DatasetSafariBookmarks_Solid_Template,
      DatasetSafariBookmarks_Stroke_Template,
      DatasetSafariHistory,
      DatasetSafariHistory_Solid_Template,
      DatasetSafariHistory_Stroke_Template,
      DatasetSafariReading,
      DatasetSafariReading_Solid_Template,
      DatasetSafariReading_Stroke_Template,
      DatasetSafari_Solid_Template,
      DatasetSafari_Stroke_Template,
      DatasetSpydetectFrame,
      DatasetSpydetectFrame_Solid_Template,
      DatasetSpydetectFrame_Stroke_Template,
      /// <summary>
      /// DatasetSpydetectWhiteFrame has only a bare form, with no Solid or Stroke variants, so its
      /// symbol is built with the template flag off and no template variant exists for it in Kind.
      /// </summary>
      DatasetSpydetectWhiteFrame,
      DatasetSupervision,
      DatasetSupervision_Solid_Template,
      DatasetSupervision_Stroke_Template,
      DatasetVideos,
      DatasetVideos_Solid_Template,
      DatasetVideos_Stroke_Template,
      DatasetVoice,
      DatasetVoice_Solid_Template,
      DatasetVoice_Stroke_Template,
      DatasetVoicemail,
      DatasetVoicemail_Solid_Template,
      DatasetVoicemail_Stroke_Template,
      DatasetWhatsup,
      DatasetWhatsupBusiness,
      DatasetWhatsupBusiness_Solid_Template,
      DatasetWhatsupBusiness_Stroke_Template,
      DatasetWhatsup_Solid_Template,
      DatasetWhatsup_Stroke_Template,
      Datasets_Color,
      Datasets_Solid_Template,
      Datasets_Stroke_Template,
      DeviceAccessibility_Color,
      DeviceAccessibility_Solid_Template,
      DeviceAccessibility_Stroke_Template,
      DeviceConfig_Color,
      DeviceConfig_Stroke_Template,
      DeviceDesktop_Color,
      DeviceDesktop_Solid_Template,
      DeviceDesktop_Stroke_Template,
      DeviceDouble_Color,
      DeviceDouble_Solid_Template,
      DeviceDouble_Stroke_Template,
      DeviceEraseBatch_Color,
      DeviceEraseBatch_Stroke_Template,
      DeviceErase_Color,
      DeviceErase_Stroke_Template,
      DeviceFinish_Color,
      DeviceFinish_Stroke_Template,
      DeviceInfoBatch_Color,
      DeviceInfoBatch_Stroke_Template,
      DeviceInfo_Color,
      DeviceInfo_Stroke_Template,
      DeviceIpadPro_Color,
      DeviceIpadPro_Solid_Template,
      DeviceIpadPro_Stroke_Template,
      DeviceIpad_Color,
      DeviceIpad_Solid_Template,
      DeviceIpad_Stroke_Template,
      DeviceIph12_Color,
      DeviceIph12_Solid_Template,
      DeviceIph12_Stroke_Template,
      DeviceIph14_Color,
      DeviceIph14_Solid_Template,
      DeviceIph14_Stroke_Template,
      DeviceIph8_Color,
      DeviceIph8_Solid_Template,
      DeviceIph8_Stroke_Template,
      DeviceLaptop_Color,
      DeviceLaptop_Solid_Template,
      DeviceLaptop_Stroke_Template,
      DeviceSingleConfig_Color,
      DeviceSingleConfig_Stroke_Template,
      DeviceSupervisionBatch_Color,
      DeviceSupervisionBatch_Stroke_Template,
      DeviceSupervision_Color,
      DeviceSupervision_Stroke_Template,
      DeviceVisionpro_Color,
      DeviceVisionpro_Solid_Template,
      DeviceVisionpro_Stroke_Template,
      Devices_Color,
      Devices_Stroke_Template,
      Discover_Color,
      Discover_Solid_Template,
      Discover_Stroke_Template,
      DownArrow_Color,
      Download_Color,
      Download_Stroke_Template,
      /// <summary>
      /// The light and dark empty-state images are separate members. Nothing in this class looks at
      /// the current appearance or picks between them, so the caller decides which of the two names
      /// to request.
      /// </summary>
      EmptyStateBlueprintsDark,
      EmptyStateBlueprintsLight,
      Encryption_Color,
      Encryption_Solid_Template,
      Encryption_Stroke_Template,
      Expand_Color,
      Expand_Solid_Template,
      Expand_Stroke_Template,
      ExpandArrows_Stroke_Template,
      Export_Color,
      Export_Stroke_Template,
      /// <summary>
      /// Lookups are case-sensitive in both the reflection call and the dictionary. Worked:
      /// Symbol("FaceId_Color") does not find Faceid_Color; it runs its own reflection lookup,
      /// caches a placeholder under the key "FaceId_Color" and returns null, so the two spellings
      /// end up as two cache entries.
      /// </summary>
      Faceid_Color,
      Faceid_Solid_Template,
      Faceid_Stroke_Template,
      /// <summary>
      /// FaceTimeCallIncoming_Color_Template contains "_Color" but ends in "_Template", so it is
      /// built with true, unlike plain _Color members such as Faceid_Color. The _Fill_Template form
      /// is likewise built with true, so all four FaceTime call variants here carry the flag.
      /// </summary>
      FaceTimeCallIncoming_Fill_Template,
      FaceTimeCallIncoming_Color_Template,
      FaceTimeCallIncoming_Solid_Template,
      FaceTimeCallIncoming_Stroke_Template,
      FaceTimeCallMissed_Fill_Template,
      FaceTimeCallMissed_Color_Template,
      FaceTimeCallMissed_Solid_Template,
      FaceTimeCallMissed_Stroke_Template,
      FaceTimeCallOutgoing_Fill_Template,
      FaceTimeCallOutgoing_Color_Template,
      FaceTimeCallOutgoing_Solid_Template,
      FaceTimeCallOutgoing_Stroke_Template,
      Filter_Color,
      Filter_Solid_Template,
      Filter_Stroke_Template,
      Findmy_Color,
      Findmy_Solid_Template,
      Findmy_Stroke_Template,
      Folder_Color,
      Folder_Solid_Template,
      Folder_Stroke_Template,
      Group_Color,
      Group_Solid_Template,
      Group_Stroke_Template,
      Hardware_Color,
      Hardware_Solid_Template,
      Hardware_Stroke_Template,
      Help_Color,
      Help_Solid_Template,
      Help_Stroke_Template,
      ImaizngGradient_Color,
      Imaizng_Color,
      Imaizng_Solid_Template,
      Imaizng_Stroke_Template,
      Import_Color,
      Import_Stroke_Template,
      Info_Color,
      Info_Solid_Template,
      Info_Stroke_Template,
      Invisible_Color,
      Invisible_Solid_Template,
      Invisible_Stroke_Template,
      Language_Color,
      Language_Solid_Template,
      Language_Stroke_Template,
      Location_Color,
      Location_Solid_Template,
      Location_Stroke_Template,
      Lock2Off_Color,
      Lock2Off_Solid_Template,
      Lock2On_Color,
      Lock2On_Solid_Template,
      LockOff_Solid_Template,
      LockOff_Stroke_Template,
      LockOn_Solid_Template,
      LockOn_Stroke_Template,
      LockS_Solid_Template,
      Logout_Color,
      Logout_Solid_Template,
      Logout_Stroke_Template,
      Mail_Color,
      Mail_Solid_Template,
      Mail_Stroke_Template,
      Map_Color,
      Map_Solid_Template,
      Map_Stroke_Template,
      More_Color,
      More_Stroke_Template,
      Move_Color,
      Move_Solid_Template,
      Move_Stroke_Template,
      /// <summary>
      /// NotesNoSelection_Stroke ends in "_Stroke" rather than "_Stroke_Template", so its symbol is
      /// built with the template flag off.
      /// </summary>
      NotesNoSelection_Stroke,
      Operations_Color,
      Operations_Solid_Template,
      Operations_Stroke_Template,
      Orders_Color,
      Orders_Solid_Template,
      Orders_Stroke_Template,
      OsReinstall_Color,
      OsReinstall_Solid_Template,
      OsReinstall_Stroke_Template,
      Os_Color,
      Os_Solid_Template,
      Os_Stroke_Template,
      Pause_Color,
      Pause_Solid_Template,
      Pause_Stroke_Template,
      PhoneCallIncoming_Fill_Template,
      PhoneCallIncoming_Color_Template,
      PhoneCallIncoming_Solid_Template,
      PhoneCallIncoming_Stroke_Template,
      PhoneCallMissed_Fill_Template,
      PhoneCallMissed_Color_Template,
      PhoneCallMissed_Solid_Template,
      PhoneCallMissed_Stroke_Template,
      PhoneCallOutgoing_Fill_Template,
      PhoneCallOutgoing_Color_Template,
      PhoneCallOutgoing_Solid_Template,
      PhoneCallOutgoing_Stroke_Template,
      PhoneCall_Frame_Template,
      PhoneCall_Stroke_Template,
      PhoneCall_Solid_Template,
      PhotosAll_Color,
      PhotosAll_Solid_Template,
      PhotosAll_Stroke_Template,
      PhotosAnimated_Color,
      PhotosAnimated_Solid_Template,
      PhotosAnimated_Stroke_Template,
      PhotosCamera_Color,
      PhotosCamera_Solid_Template,
      PhotosCamera_Stroke_Template,
      PhotosCinematic_Color,
      PhotosCinematic_Solid_Template,
      PhotosCinematic_Stroke_Template,
      PhotosFavorites_Color,
      PhotosFavorites_Solid_Template,
      PhotosFavorites_Stroke_Template,
      PhotosLive_Color,
      PhotosLive_Solid_Template,
      PhotosLive_Stroke_Template,
      PhotosPano_Color,
      PhotosPano_Solid_Template,
      PhotosPano_Stroke_Template,
      PhotosPortrait_Color,
      PhotosPortrait_Solid_Template,
      PhotosPortrait_Stroke_Template,
      PhotosScreenshots_Color,
      PhotosScreenshots_Solid_Template,
      PhotosScreenshots_Stroke_Template,
      PhotosSelfies_Color,
      PhotosSelfies_Solid_Template,
      PhotosSelfies_Stroke_Template,
      PhotosSlomo_Color,
      PhotosSlomo_Solid_Template,
      PhotosSlomo_Stroke_Template,
      PhotosTimelapse_Color,
      PhotosTimelapse_Solid_Template,
      PhotosTimelapse_Stroke_Template,
      PhotosVideos_Color,
      PhotosVideos_Solid_Template,
      PhotosVideos_Stroke_Template,
      Pin_Yes_Stoke_Template,
      Play_Color,
      Play_Solid_Template,
      Play_Stroke_Template,
      Point_Color,
      Point_Solid_Template,
      Point_Stroke_Template,
      /// <summary>
      /// PreferencesBackupFrame_Color keeps "Frame" inside the name and ends in _Color, so its flag
      /// is false; the Frame and non-Frame forms of each preferences entry are separate keys
      /// resolved independently.
      /// </summary>
      PreferencesBackupFrame_Color,
      PreferencesBackup_Color,
      PreferencesBackup_Solid_Template,
      PreferencesBackup_Stroke_Template,
      PreferencesDataFrame_Color,
      PreferencesData_Color,
      PreferencesData_Solid_Template,
      PreferencesData_Stroke_Template,
      PreferencesDevicesFrame_Color,
      PreferencesDevices_Color,
      PreferencesDevices_Solid_Template,
      PreferencesDevices_Stroke_Template,
      PreferencesGeneralFrame_Color,
      PreferencesGeneral_Color,
      PreferencesGeneral_Solid_Template,
      PreferencesGeneral_Stroke_Template,
      PreferencesLibraryFrame_Color,
      PreferencesLibrary_Color,
      PreferencesLibrary_Solid_Template,
      PreferencesLibrary_Stroke_Template,
      PreferencesMediaFrame_Color,
      PreferencesNetworkFrame_Color,
      PreferencesNetwork_Color,
      PreferencesNetwork_Solid_Template,
      PreferencesNetwork_Stroke_Template,
      PreferencesPhotosFrame_Color,
      PreferencesStorageFrame_Color,
      PreferencesStorage_Color,
      PreferencesStorage_Solid_Template,
      PreferencesStorage_Stroke_Template,
      Print_Color,
      Print_Solid_Template,
      Print_Template,
      Radio,
      RadioActive,
      Refresh_Color,
      Refresh_Stroke_Template,
      Remove_Color,
      Remove_Solid_Template,
      Remove_Stroke_Template,
      Renames_Color,
      Renames_Stroke_Template,
      Reseller_Color,
      Reseller_Solid_Template,
      Reseller_Stroke_Template,
      Restart_Color,
      Restart_Stroke_Template,
      Restore_Color,
      Restore_Stroke_Template,
      RightArrow_Color,
      Schedule_Color,
      Schedule_Solid_Template,
      Schedule_Stroke_Template,
      Search_Color,
      Search_Solid_Template,
      Search_Stroke_Template,
      SettingsAutoback_Color,
      SettingsAutoback_Solid_Template,
      SettingsAutoback_Stroke_Template,
      SettingsBackupArchiving_Color,
      SettingsBackupArchiving_Solid_Template,
      SettingsBackupArchiving_Stroke_Template,
      SettingsBackupLocation_Color,
      SettingsBackupLocation_Solid_Template,
      SettingsBackupLocation_Stroke_Template,
      SettingsDevice_Color,
      SettingsDevice_Solid_Template,
      SettingsDevice_Stroke_Template,
      SettingsEncryption_Color,
      SettingsEncryption_Solid_Template,
      SettingsEncryption_Stroke_Template,
      SettingsOptions_Color,
      SettingsOptions_Solid_Template,
      SettingsOptions_Stroke_Template,
      SettingsWifiConnection_Color,
      SettingsWifiConnection_Solid_Template,
      SettingsWifiConnection_Stroke_Template,
      Settings_Color,
      Settings_Solid_Template,
      Settings_Stroke_Template,
      Share_Color,
      Share_Stroke_Template,
      Shopping_Color,
      Shopping_Solid_Template,
      Shopping_Stroke_Template,
      Shutdown_Color,
      Shutdown_Stroke_Template,
      SidebarCollapse_Color,
      SidebarCollapse_Solid_Template,
      SidebarCollapse_Stroke_Template,
      SidebarExpend_Color,
      SidebarExpend_Solid_Template,
      SidebarExpend_Stroke_Template,
      Sidebar_Color,
      Sidebar_Solid_Template,
      Sidebar_Stroke_Template,
      SidepanelCollapsed_Template,
      SidepanelExpanded_Template,
      SingleApp_Color,
      SingleApp_Solid_Template,
      SingleApp_Stroke_Template,
      Sleep_Color,
      Sleep_Stroke_Template,
      /// <summary>
      /// SnapshotsConnector_Template has no Color, Solid or Stroke sibling, but the EndsWith test
      /// still sets its template flag to true.
      /// </summary>
      SnapshotsConnector_Template,
      Sort_Color,
      Sort_Solid_Template,
      Sort_Stroke_Template,
      SpydetectDetect_Color,
      SpydetectDetect_Stroke_Template,
      Spydetect_Color,
      Spydetect_Stroke_Template,
      Star_Color,
      Star_Solid_Template,
      Star_Stroke_Template,
      StatusSpinner,
      StatusSpinnerBg,
      StatusSpinnerFilled,
      Stop_Color,
      Stop_Solid_Template,
      Stop_Stroke_Template,
      Table_Color,
      Table_Solid_Template,
      Table_Stroke_Template,
      Tag_Color,
      Tag_Solid_Template,
      Tag_Stroke_Template,
      ToggleOff,
      ToggleOn,
      Tools_Color,
      Tools_Solid_Template,
      Tools_Stroke_Template,
      Touchid_Color,
      Touchid_Solid_Template,
      Touchid_Stroke_Template,
      Transfer_Color,
      Transfer_Stroke_Template,
      Trash_Color,
      Trash_Solid_Template,
      Trash_Stroke_Template,
      User_Color,
      User_Solid_Template,
      User_Stroke_Template,
      Visible_Color,
      Visible_Solid_Template,
      Visible_Stroke_Template,
      Warranty_Color,
      Warranty_Solid_Template,
      Warranty_Stroke_Template,
      /// <summary>
      /// NSActionTemplate and the other NS members end in "Template" without an underscore before
      /// it, so EndsWith("_Template") is false and they are built with the template flag off, the
      /// opposite of names such as Add_Solid_Template. NSActionTemplate has the value 683.
      /// </summary>
      NSActionTemplate,
      NSAddTemplate,
      NSBluetoothTemplate,
      NSBookmarksTemplate,
      NSColumnViewTemplate,
      NSEnterFullScreenTemplate,
      NSExitFullScreenTemplate,
      NSFlowViewTemplate,
      NSFollowLinkFreestandingTemplate,
      NSGoBackTemplate,
      NSGoForwardTemplate,
      NSGoLeftTemplate,
      NSGoRightTemplate,
      NSHomeTemplate,
      NSIChatTheaterTemplate,
      /// <summary>
      /// IconEnter_Solid_Template sits among the NS entries with the value 698. Unlike its
      /// neighbours it has the underscore before "Template", so it is the one member in this
      /// stretch built with the flag set.
      /// </summary>
      IconEnter_Solid_Template,
      NSIconViewTemplate,
      NSInvalidDataFreestandingTemplate,
      NSLeftFacingTriangleTemplate,
      NSListViewTemplate,
      NSLockLockedTemplate,
      NSLockUnlockedTemplate,
      NSMenuMixedStateTemplate,
      NSMenuOnStateTemplate,
      NSPathTemplate,
      NSQuickLookTemplate,
      NSRefreshFreestandingTemplate,
      NSRefreshTemplate,
      NSRemoveTemplate,
      NSRevealFreestandingTemplate,
      NSRightFacingTriangleTemplate,
      NSShareTemplate,
      NSSlideshowTemplate,
      NSSmartBadgeTemplate,
      NSStopProgressFreestandingTemplate,
      /// <summary>
      /// NSStopProgressTemplate is the last member, with the value 718. Enum.GetName returns a name
      /// only for values 0 through 718, and any other integer cast to Kind makes Symbol(Kind)
      /// return null.
      /// </summary>
      NSStopProgressTemplate,
    }

    /// <summary>
    /// Shared cache and also the object locked by SymbolOrEmpty. It must stay declared above the
    /// public fields: C# runs static field initializers in textual order, and each field below
    /// calls SymbolOrEmpty, so if this initializer ran later the first call would lock on null,
    /// throw, and fail the type initializer. Entries are only added, never removed, so the
    /// dictionary grows by one per distinct name requested, including names that found no icon.
    /// </summary>
    private static readonly Dictionary<string, UISymbol> Symbols = new();

    /// <summary>
    /// Each public field is filled once, while the class initializes, by calling SymbolOrEmpty with
    /// a literal name. The literal, not the field identifier, is what gets looked up and used as
    /// the cache key, so renaming a field changes nothing at runtime while editing the string
    /// changes which resource is read. The first read of any static field, including the cache read
    /// inside SymbolOrEmpty, runs all these initializers, so every name in this block is resolved
    /// by reflection before the first lookup finishes.
    /// </summary>
    public static          UISymbol AddFolder_Color = SymbolOrEmpty("AddFolder_Color");
    /// <summary>
    /// These are plain static fields, not readonly, so other code can assign them. Such an
    /// assignment changes only the field; the Symbols entry for the name is left as it was, so
    /// Symbol("AddFolder_Solid_Template") keeps handing out the object cached during
    /// initialization.
    /// </summary>
    public static          UISymbol AddFolder_Solid_Template = SymbolOrEmpty("AddFolder_Solid_Template");
    /// <summary>
    /// A field never holds null: SymbolOrEmpty always returns a dictionary entry, and a name with
    /// no usable icon gets a placeholder built from null and false. Code reading a field therefore
    /// has to check the symbol's Icon to learn whether anything was found, whereas Symbol(string)
    /// makes that check itself and returns null.
    /// </summary>
    public static          UISymbol AddFolder_Stroke_Template = SymbolOrEmpty("AddFolder_Stroke_Template");
    /// <summary>
    /// For a name that resolves, the field and the runtime lookup share one object: the field
    /// captured the cached UISymbol during initialization, and Symbol("Add_Color") later returns
    /// that same dictionary entry, so reference comparisons between the two succeed as long as the
    /// field has not been reassigned.
    /// </summary>
    public static          UISymbol Add_Color = SymbolOrEmpty("Add_Color");
    public static          UISymbol Add_Solid_Template = SymbolOrEmpty("Add_Solid_Template");
    public static          UISymbol Add_Stroke_Template = SymbolOrEmpty("Add_Stroke_Template");
    public static          UISymbol Appleid2_Color = SymbolOrEmpty("Appleid2_Color");
    public static          UISymbol Appleid_Color = SymbolOrEmpty("Appleid_Color");
    public static          UISymbol Appleid_Solid_Template = SymbolOrEmpty("Appleid_Solid_Template");
    public static          UISymbol Appleid_Stroke_Template = SymbolOrEmpty("Appleid_Stroke_Template");
    public static          UISymbol Apps_Color = SymbolOrEmpty("Apps_Color");
    public static          UISymbol Apps_Solid_Template = SymbolOrEmpty("Apps_Solid_Template");
    public static          UISymbol Apps_Stroke_Template = SymbolOrEmpty("Apps_Stroke_Template");
    public static          UISymbol Archive_Color = SymbolOrEmpty("Archive_Color");
    public static          UISymbol Archive_Solid_Template = SymbolOrEmpty("Archive_Solid_Template");
    public static          UISymbol Archive_Stroke_Template = SymbolOrEmpty("Archive_Stroke_Template");
    public static          UISymbol ArrowADown_Stroke_Template = SymbolOrEmpty("ArrowADown_Stroke_Template");
    public static          UISymbol ArrowALeft_Stroke_Template = SymbolOrEmpty("ArrowALeft_Stroke_Template");
    public static          UISymbol ArrowARight_Stroke_Template = SymbolOrEmpty("ArrowARight_Stroke_Template");
    public static          UISymbol ArrowAUp_Stroke_Template = SymbolOrEmpty("ArrowAUp_Stroke_Template");
    public static          UISymbol ArrowFrameDown2_Color = SymbolOrEmpty("ArrowFrameDown2_Color");
    public static          UISymbol ArrowFrameDown2_Solid_Template = SymbolOrEmpty("ArrowFrameDown2_Solid_Template");
    public static          UISymbol ArrowFrameDown_Color = SymbolOrEmpty("ArrowFrameDown_Color");
    public static          UISymbol ArrowFrameDown_Solid_Template = SymbolOrEmpty("ArrowFrameDown_Solid_Template");
    public static          UISymbol ArrowFrameLeft2_Color = SymbolOrEmpty("ArrowFrameLeft2_Color");
    public static          UISymbol ArrowFrameLeft2_Solid_Template = SymbolOrEmpty("ArrowFrameLeft2_Solid_Template");
    public static          UISymbol ArrowFrameLeft_Color = SymbolOrEmpty("ArrowFrameLeft_Color");
    public static          UISymbol ArrowFrameLeft_Solid_Template = SymbolOrEmpty("ArrowFrameLeft_Solid_Template");
    public static          UISymbol ArrowFrameRight2_Color = SymbolOrEmpty("ArrowFrameRight2_Color");
    public static          UISymbol ArrowFrameRight2_Solid_Template = SymbolOrEmpty("ArrowFrameRight2_Solid_Template");
    public static          UISymbol ArrowFrameRight_Color = SymbolOrEmpty("ArrowFrameRight_Color");
    public static          UISymbol ArrowFrameRight_Solid_Template = SymbolOrEmpty("ArrowFrameRight_Solid_Template");
    public static          UISymbol ArrowFrameUp2_Color = SymbolOrEmpty("ArrowFrameUp2_Color");
    public static          UISymbol ArrowFrameUp2_Solid_Template = SymbolOrEmpty("ArrowFrameUp2_Solid_Template");
    /// <summary>
    /// The fields follow the same order as the Kind list. Field order only decides the sequence of
    /// reflection calls during initialization; each call takes and releases the cache lock on its
    /// own, and no result depends on what was resolved before it.
    /// </summary>
    public static          UISymbol ArrowFrameLeft2_Stroke_Template = SymbolOrEmpty("ArrowFrameLeft2_Stroke_Template");
    public static          UISymbol ArrowFrameUp_Color = SymbolOrEmpty("ArrowFrameUp_Color");
    public static          UISymbol ArrowFrameUp_Solid_Template = SymbolOrEmpty("ArrowFrameUp_Solid_Template");
    public static          UISymbol ArrowLongDown_Stroke_Template = SymbolOrEmpty("ArrowLongDown_Stroke_Template");
    public static          UISymbol ArrowLongLeft_Stroke_Template = SymbolOrEmpty("ArrowLongLeft_Stroke_Template");
    public static          UISymbol ArrowLongRight_Stroke_Template = SymbolOrEmpty("ArrowLongRight_Stroke_Template");
    public static          UISymbol ArrowLongUp_Stroke_Template = SymbolOrEmpty("ArrowLongUp_Stroke_Template");
    public static          UISymbol ArrowSideLeft_Template = SymbolOrEmpty("ArrowSideLeft_Template");
    public static          UISymbol ArrowSideRight_Template = SymbolOrEmpty("ArrowSideRight_Template");
    public static          UISymbol AskAi_Color = SymbolOrEmpty("AskAi_Color");
    public static          UISymbol AskAi_Frame_Template = SymbolOrEmpty("AskAi_Frame_Template");
    public static          UISymbol AskAi_Solid_Template = SymbolOrEmpty("AskAi_Solid_Template");
    public static          UISymbol AskAi_Stroke_Template = SymbolOrEmpty("AskAi_Stroke_Template");
    public static          UISymbol Attachment_Color = SymbolOrEmpty("Attachment_Color");
    public static          UISymbol Attachment_Solid_Template = SymbolOrEmpty("Attachment_Solid_Template");
    public static          UISymbol Attachment_Stroke_Template = SymbolOrEmpty("Attachment_Stroke_Template");
    public static          UISymbol AttentionRomb_Color = SymbolOrEmpty("AttentionRomb_Color");
    public static          UISymbol AttentionRomb_Solid_Template = SymbolOrEmpty("AttentionRomb_Solid_Template");
    public static          UISymbol AttentionRomb_Stroke_Template = SymbolOrEmpty("AttentionRomb_Stroke_Template");
    public static          UISymbol Attention_Color = SymbolOrEmpty("Attention_Color");
    public static          UISymbol Attention_Solid_Template = SymbolOrEmpty("Attention_Solid_Template");
    public static          UISymbol Attention_Stroke_Template = SymbolOrEmpty("Attention_Stroke_Template");
    public static          UISymbol BackupAdd_Color = SymbolOrEmpty("BackupAdd_Color");
    public static          UISymbol BackupAdd_Solid_Template = SymbolOrEmpty("BackupAdd_Solid_Template");
    public static          UISymbol BackupAdd_Stroke_Template = SymbolOrEmpty("BackupAdd_Stroke_Template");
    public static          UISymbol BackupCheck_Color = SymbolOrEmpty("BackupCheck_Color");
    public static          UISymbol BackupCheck_Solid_Template = SymbolOrEmpty("BackupCheck_Solid_Template");
    public static          UISymbol BackupCheck_Stroke_Template = SymbolOrEmpty("BackupCheck_Stroke_Template");
    public static          UISymbol BackupCloud_Color = SymbolOrEmpty("BackupCloud_Color");
    public static          UISymbol BackupCloud_Solid_Template = SymbolOrEmpty("BackupCloud_Solid_Template");
    public static          UISymbol BackupCloud_Stroke_Template = SymbolOrEmpty("BackupCloud_Stroke_Template");
    public static          UISymbol BackupDetached_Color = SymbolOrEmpty("BackupDetached_Color");
    public static          UISymbol BackupDetached_Solid_Template = SymbolOrEmpty("BackupDetached_Solid_Template");
    public static          UISymbol BackupDetached_Stroke_Template = SymbolOrEmpty("BackupDetached_Stroke_Template");
    public static          UISymbol BackupDownOld_Color = SymbolOrEmpty("BackupDownOld_Color");
    public static          UISymbol BackupDownOld_Solid_Template = SymbolOrEmpty("BackupDownOld_Solid_Template");
    public static          UISymbol BackupDownOld_Stroke_Template = SymbolOrEmpty("BackupDownOld_Stroke_Template");
    public static          UISymbol BackupEditable_Color = SymbolOrEmpty("BackupEditable_Color");
    public static          UISymbol BackupEditable_Solid_Template = SymbolOrEmpty("BackupEditable_Solid_Template");
    public static          UISymbol BackupEditable_Stroke_Template = SymbolOrEmpty("BackupEditable_Stroke_Template");
    public static          UISymbol BackupExport_Color = SymbolOrEmpty("BackupExport_Color");
    public static          UISymbol BackupExport_Solid_Template = SymbolOrEmpty("BackupExport_Solid_Template");
    public static          UISymbol BackupExport_Stroke_Template = SymbolOrEmpty("BackupExport_Stroke_Template");
    public static          UISymbol BackupFull_Color = SymbolOrEmpty("BackupFull_Color");
    public static          UISymbol BackupFull_Solid_Template = SymbolOrEmpty("BackupFull_Solid_Template");
    public static          UISymbol BackupFull_Stroke_Template = SymbolOrEmpty("BackupFull_Stroke_Template");
    public static          UISymbol BackupMoveToOld_Color = SymbolOrEmpty("BackupMoveToOld_Color");
    public static          UISymbol BackupMoveToOld_Solid_Template = SymbolOrEmpty("BackupMoveToOld_Solid_Template");
    public static          UISymbol BackupMoveToOld_Stroke_Template = SymbolOrEmpty("BackupMoveToOld_Stroke_Template");
    public static          UISymbol BackupNumber_Color = SymbolOrEmpty("BackupNumber_Color");
    public static          UISymbol BackupNumber_Solid_Template = SymbolOrEmpty("BackupNumber_Solid_Template");
    public static          UISymbol BackupNumber_Stroke_Template = SymbolOrEmpty("BackupNumber_Stroke_Template");
    public static          UISymbol BackupPartial_Color = SymbolOrEmpty("BackupPartial_Color");
    public static          UISymbol BackupPartial_Solid_Template = SymbolOrEmpty("BackupPartial_Solid_Template");
    public static          UISymbol BackupPartial_Stroke_Template = SymbolOrEmpty("BackupPartial_Stroke_Template");
    public static          UISymbol BackupTime_Color = SymbolOrEmpty("BackupTime_Color");
    public static          UISymbol BackupTime_Solid_Template = SymbolOrEmpty("BackupTime_Solid_Template");
    public static          UISymbol BackupTime_Stroke_Template = SymbolOrEmpty("BackupTime_Stroke_Template");
    public static          UISymbol BackupUnlim_Color = SymbolOrEmpty("BackupUnlim_Color");
    public static          UISymbol BackupUnlim_Solid_Template = SymbolOrEmpty("BackupUnlim_Solid_Template");
    public static          UISymbol BackupUnlim_Stroke_Template = SymbolOrEmpty("BackupUnlim_Stroke_Template");
    public static          UISymbol BackupWifi_Color = SymbolOrEmpty("BackupWifi_Color");
    public static          UISymbol BackupWifi_Solid_Template = SymbolOrEmpty("BackupWifi_Solid_Template");
    public static          UISymbol BackupWifi_Stroke_Template = SymbolOrEmpty("BackupWifi_Stroke_Template");
    public static          UISymbol Backup_Color = SymbolOrEmpty("Backup_Color");
    public static          UISymbol Backup_Solid_Template = SymbolOrEmpty("Backup_Solid_Template");
    public static          UISymbol Backup_Stroke_Template = SymbolOrEmpty("Backup_Stroke_Template");
    /// <summary>
    /// Resolved during initialization with the template flag set because the literal ends in
    /// "_Template"; Battery0_Color just above is built with false. Later calls to
    /// Symbol(Kind.Battery0_Template) or Symbol("Battery0_Template") hit the cache at the first
    /// check and skip reflection entirely.
    /// </summary>
    public static          UISymbol Battery0_Color = SymbolOrEmpty("Battery0_Color");
    public static          UISymbol Battery0_Template = SymbolOrEmpty("Battery0_Template");
    public static          UISymbol Battery100_Color = SymbolOrEmpty("Battery100_Color");
    public static          UISymbol Battery100_Template = SymbolOrEmpty("Battery100_Template");
    public static          UISymbol Battery10_Color = SymbolOrEmpty("Battery10_Color");
    public static          UISymbol Battery10_Template = SymbolOrEmpty("Battery10_Template");
    public static          UISymbol Battery20_Color = SymbolOrEmpty("Battery20_Color");
    public static          UISymbol Battery20_Template = SymbolOrEmpty("Battery20_Template");
    public static          UISymbol Battery30_Color = SymbolOrEmpty("Battery30_Color");
    public static          UISymbol Battery30_Template = SymbolOrEmpty("Battery30_Template");
    public static          UISymbol Battery40_Color = SymbolOrEmpty("Battery40_Color");
    public static          UISymbol Battery40_Template = SymbolOrEmpty("Battery40_Template");
    public static          UISymbol Battery50_Color = SymbolOrEmpty("Battery50_Color");
    public static          UISymbol Battery50_Template = SymbolOrEmpty("Battery50_Template");
    public static          UISymbol Battery60_Color = SymbolOrEmpty("Battery60_Color");
    public static          UISymbol Battery60_Template = SymbolOrEmpty("Battery60_Template");
    public static          UISymbol Battery70_Color = SymbolOrEmpty("Battery70_Color");
    public static          UISymbol Battery70_Template = SymbolOrEmpty("Battery70_Template");
    public static          UISymbol Battery80_Color = SymbolOrEmpty("Battery80_Color");
    public static          UISymbol Battery80_Template = SymbolOrEmpty("Battery80_Template");
    public static          UISymbol Battery90_Color = SymbolOrEmpty("Battery90_Color");
    public static          UISymbol Battery90_Template = SymbolOrEmpty("Battery90_Template");
    public static          UISymbol BatteryBaseCharging_Color = SymbolOrEmpty("BatteryBaseCharging_Color");
    public static          UISymbol BatteryBase_Color = SymbolOrEmpty("BatteryBase_Color");
    public static          UISymbol BatteryCharge100_Color = SymbolOrEmpty("BatteryCharge100_Color");
    public static          UISymbol BatteryCharge100_Template = SymbolOrEmpty("BatteryCharge100_Template");
    public static          UISymbol BatteryCharging0_Color = SymbolOrEmpty("BatteryCharging0_Color");
    public static          UISymbol BatteryCharging0_Template = SymbolOrEmpty("BatteryCharging0_Template");
    public static          UISymbol BatteryCharging10_Color = SymbolOrEmpty("BatteryCharging10_Color");
    public static          UISymbol BatteryCharging10_Template = SymbolOrEmpty("BatteryCharging10_Template");
    public static          UISymbol BatteryCharging20_Color = SymbolOrEmpty("BatteryCharging20_Color");
    public static          UISymbol BatteryCharging20_Template = SymbolOrEmpty("BatteryCharging20_Template");
    public static          UISymbol BatteryCharging30_Color = SymbolOrEmpty("BatteryCharging30_Color");
    public static          UISymbol BatteryCharging30_Template = SymbolOrEmpty("BatteryCharging30_Template");
    public static          UISymbol BatteryCharging40_Color = SymbolOrEmpty("BatteryCharging40_Color");
    public static          UISymbol BatteryCharging40_Template = SymbolOrEmpty("BatteryCharging40_Template");
    public static          UISymbol BatteryCharging50_Color = SymbolOrEmpty("BatteryCharging50_Color");
    public static          UISymbol BatteryCharging50_Template = SymbolOrEmpty("BatteryCharging50_Template");
    public static          UISymbol BatteryCharging60_Color = SymbolOrEmpty("BatteryCharging60_Color");
    public static          UISymbol BatteryCharging60_Template = SymbolOrEmpty("BatteryCharging60_Template");
    public static          UISymbol BatteryCharging70_Color = SymbolOrEmpty("BatteryCharging70_Color");
    public static          UISymbol BatteryCharging70_Template = SymbolOrEmpty("BatteryCharging70_Template");
    public static          UISymbol BatteryCharging80_Color = SymbolOrEmpty("BatteryCharging80_Color");
    public static          UISymbol BatteryCharging80_Template = SymbolOrEmpty("BatteryCharging80_Template");
    public static          UISymbol BatteryCharging90_Color = SymbolOrEmpty("BatteryCharging90_Color");
    public static          UISymbol BatteryCharging90_Template = SymbolOrEmpty("BatteryCharging90_Template");
    public static          UISymbol Blueprint2X_Color = SymbolOrEmpty("Blueprint2X_Color");
    public static          UISymbol Blueprint2X_Solid_Template = SymbolOrEmpty("Blueprint2X_Solid_Template");
    public static          UISymbol Blueprint2X_Stroke_Template = SymbolOrEmpty("Blueprint2X_Stroke_Template");
    /// <summary>
    /// If Resources has no static property by this exact name, or has one whose value is not an
    /// Icon, the field still receives a non-null placeholder and nothing is reported during
    /// initialization. Because the miss is cached, no later runtime lookup of "Blueprints" repeats
    /// the reflection either.
    /// </summary>
    public static          UISymbol Blueprints = SymbolOrEmpty("Blueprints");
    public static          UISymbol BlueprintsBackups = SymbolOrEmpty("BlueprintsBackups");
    public static          UISymbol BlueprintsBulk = SymbolOrEmpty("BlueprintsBulk");
    public static          UISymbol BlueprintsManageApps = SymbolOrEmpty("BlueprintsManageApps");
    public static          UISymbol BlueprintsMdmEnrollment = SymbolOrEmpty("BlueprintsMdmEnrollment");
    public static          UISymbol BlueprintsProfiles = SymbolOrEmpty("BlueprintsProfiles");
    public static          UISymbol BlueprintsSecurity = SymbolOrEmpty("BlueprintsSecurity");
    public static          UISymbol BlueprintsSupervision = SymbolOrEmpty("BlueprintsSupervision");
    public static          UISymbol Briefcase_Color = SymbolOrEmpty("Briefcase_Color");
    public static          UISymbol Briefcase_Solid_Template = SymbolOrEmpty("Briefcase_Solid_Template");
    public static          UISymbol Briefcase_Stroke_Template = SymbolOrEmpty("Briefcase_Stroke_Template");
    public static          UISymbol Calendar_Color = SymbolOrEmpty("Calendar_Color");
    public static          UISymbol Calendar_Solid_Template = SymbolOrEmpty("Calendar_Solid_Template");
    public static          UISymbol Calendar_Stroke_Template = SymbolOrEmpty("Calendar_Stroke_Template");
    public static          UISymbol ChargerCable_Color = SymbolOrEmpty("ChargerCable_Color");
    public static          UISymbol ChargerCable_Solid_Template = SymbolOrEmpty("ChargerCable_Solid_Template");
    public static          UISymbol ChargerCable_Stroke_Template = SymbolOrEmpty("ChargerCable_Stroke_Template");
    public static          UISymbol Charger_Color = SymbolOrEmpty("Charger_Color");
    public static          UISymbol Charger_Solid_Template = SymbolOrEmpty("Charger_Solid_Template");
    public static          UISymbol Charger_Stroke_Template = SymbolOrEmpty("Charger_Stroke_Template");
    public static          UISymbol Checkbox = SymbolOrEmpty("Checkbox");
    public static          UISymbol CheckboxActive = SymbolOrEmpty("CheckboxActive");
    public static          UISymbol CheckboxHalf = SymbolOrEmpty("CheckboxHalf");
    public static          UISymbol Checkmark_Color = SymbolOrEmpty("Checkmark_Color");
    public static          UISymbol Checkmark_Solid_Template = SymbolOrEmpty("Checkmark_Solid_Template");
    public static          UISymbol Checkmark_Stroke_Template = SymbolOrEmpty("Checkmark_Stroke_Template");
    public static          UISymbol ClearCache_Color = SymbolOrEmpty("ClearCache_Color");
    public static          UISymbol ClearCache_Stroke_Template = SymbolOrEmpty("ClearCache_Stroke_Template");
    public static          UISymbol Cloud_Frame_Template = SymbolOrEmpty("Cloud_Frame_Template");
    public static          UISymbol Cloud_Stroke_Template = SymbolOrEmpty("Cloud_Stroke_Template");
    public static          UISymbol Cloud_Color_Stroke = SymbolOrEmpty("Cloud_Color_Stroke");
    public static          UISymbol Cloud_Solid_Template = SymbolOrEmpty("Cloud_Solid_Template");
    public static          UISymbol Collapse_Solid_Template = SymbolOrEmpty("Collapse_Solid_Template");
    public static          UISymbol Collapse_Stroke_Template = SymbolOrEmpty("Collapse_Stroke_Template");
    public static          UISymbol CollapseArrows_Stroke_Template = SymbolOrEmpty("CollapseArrows_Stroke_Template");
    public static          UISymbol Copy_Color = SymbolOrEmpty("Copy_Color");
    public static          UISymbol CopyCheckmark_Solid_Template = SymbolOrEmpty("CopyCheckmark_Solid_Template");
    public static          UISymbol CommonCheckmark_Template = SymbolOrEmpty("CommonCheckmark_Template");
    public static          UISymbol CommonCross_Template = SymbolOrEmpty("CommonCross_Template");
    public static          UISymbol CommonMinus_Template = SymbolOrEmpty("CommonMinus_Template");
    public static          UISymbol CommonNavStatus_Template = SymbolOrEmpty("CommonNavStatus_Template");
    public static          UISymbol CommonPlus_Template = SymbolOrEmpty("CommonPlus_Template");
    public static          UISymbol CommonStatusBluetooth_Template = SymbolOrEmpty("CommonStatusBluetooth_Template");
    public static          UISymbol CommonStatusSync_Template = SymbolOrEmpty("CommonStatusSync_Template");
    public static          UISymbol CommonStatusThunderbolt_Template = SymbolOrEmpty("CommonStatusThunderbolt_Template");
    public static          UISymbol CommonStatusUsbBold_Template = SymbolOrEmpty("CommonStatusUsbBold_Template");
    public static          UISymbol CommonStatusUsbC_Template = SymbolOrEmpty("CommonStatusUsbC_Template");
    public static          UISymbol CommonStatusUsb_Template = SymbolOrEmpty("CommonStatusUsb_Template");
    public static          UISymbol CommonStatusWifi1_Template = SymbolOrEmpty("CommonStatusWifi1_Template");
    public static          UISymbol CommonStatusWifi2_Template = SymbolOrEmpty("CommonStatusWifi2_Template");
    public static          UISymbol CommonStatusWifi3_Template = SymbolOrEmpty("CommonStatusWifi3_Template");
    public static          UISymbol CommonStatusWifi4_Template = SymbolOrEmpty("CommonStatusWifi4_Template");
    public static          UISymbol CommonStatusWifi5_Template = SymbolOrEmpty("CommonStatusWifi5_Template");
    public static          UISymbol CommonStatusWifi6_Template = SymbolOrEmpty("CommonStatusWifi6_Template");
    public static          UISymbol CommonStatusWifi7_Template = SymbolOrEmpty("CommonStatusWifi7_Template");
    public static          UISymbol CommonStatusWifi8_Template = SymbolOrEmpty("CommonStatusWifi8_Template");
    public static          UISymbol CommonStatusWifiNo_Template = SymbolOrEmpty("CommonStatusWifiNo_Template");
    public static          UISymbol CommonStatusWifiSearching_Template = SymbolOrEmpty("CommonStatusWifiSearching_Template");
    public static          UISymbol CommonStatusWifi_Template = SymbolOrEmpty("CommonStatusWifi_Template");
    public static          UISymbol CommonTransparent = SymbolOrEmpty("CommonTransparent");
    public static          UISymbol CommonViewColumns_Template = SymbolOrEmpty("CommonViewColumns_Template");
    public static          UISymbol CommonViewListed_Template = SymbolOrEmpty("CommonViewListed_Template");
    public static          UISymbol CommonViewPath_Template = SymbolOrEmpty("CommonViewPath_Template");
    public static          UISymbol CommonViewRefresh_Template = SymbolOrEmpty("CommonViewRefresh_Template");
    public static          UISymbol CommonViewTable_Template = SymbolOrEmpty("CommonViewTable_Template");
    public static          UISymbol CommonViewThumbnails_Template = SymbolOrEmpty("CommonViewThumbnails_Template");
    public static          UISymbol Critical_Color = SymbolOrEmpty("Critical_Color");
    public static          UISymbol Critical_Solid_Template = SymbolOrEmpty("Critical_Solid_Template");
    public static          UISymbol Critical_Stroke_Template = SymbolOrEmpty("Critical_Stroke_Template");
    public static          UISymbol DatasetApps = SymbolOrEmpty("DatasetApps");
    public static          UISymbol DatasetApps_Solid_Template = SymbolOrEmpty("DatasetApps_Solid_Template");
    public static          UISymbol DatasetApps_Stroke_Template = SymbolOrEmpty("DatasetApps_Stroke_Template");
    public static          UISymbol DatasetAudiobooks = SymbolOrEmpty("DatasetAudiobooks");
    public static          UISymbol DatasetAudiobooks2 = SymbolOrEmpty("DatasetAudiobooks2");
    public static          UISymbol DatasetAudiobooks_Solid_Template = SymbolOrEmpty("DatasetAudiobooks_Solid_Template");
    public static          UISymbol DatasetAudiobooks_Stroke_Template = SymbolOrEmpty("DatasetAudiobooks_Stroke_Template");
    public static          UISymbol DatasetBatteryStatus = SymbolOrEmpty("DatasetBatteryStatus");
    public static          UISymbol DatasetBatteryStatus_Solid_Template = SymbolOrEmpty("DatasetBatteryStatus_Solid_Template");
    public static          UISymbol DatasetBatteryStatus_Stroke_Template = SymbolOrEmpty("DatasetBatteryStatus_Stroke_Template");
    public static          UISymbol DatasetBooks = SymbolOrEmpty("DatasetBooks");
    public static          UISymbol DatasetBooks_Solid_Template = SymbolOrEmpty("DatasetBooks_Solid_Template");
    public static          UISymbol DatasetBooks_Stroke_Template = SymbolOrEmpty("DatasetBooks_Stroke_Template");
    public static          UISymbol DatasetBrowseContent = SymbolOrEmpty("DatasetBrowseContent");
    public static          UISymbol DatasetBrowseContent_Solid_Template = SymbolOrEmpty("DatasetBrowseContent_Solid_Template");
    public static          UISymbol DatasetBrowseContent_Stroke_Template = SymbolOrEmpty("DatasetBrowseContent_Stroke_Template");
    public static          UISymbol DatasetCalendar = SymbolOrEmpty("DatasetCalendar");
    public static          UISymbol DatasetCalendar_Solid_Template = SymbolOrEmpty("DatasetCalendar_Solid_Template");
    public static          UISymbol DatasetCalendar_Stroke_Template = SymbolOrEmpty("DatasetCalendar_Stroke_Template");
    public static          UISymbol DatasetConsole = SymbolOrEmpty("DatasetConsole");
    public static          UISymbol DatasetConsole_Solid_Template = SymbolOrEmpty("DatasetConsole_Solid_Template");
    public static          UISymbol DatasetConsole_Stroke_Template = SymbolOrEmpty("DatasetConsole_Stroke_Template");
    public static          UISymbol DatasetExtractor = SymbolOrEmpty("DatasetExtractor");
    public static          UISymbol DatasetExtractor_Solid_Template = SymbolOrEmpty("DatasetExtractor_Solid_Template");
    public static          UISymbol DatasetExtractor_Stroke_Template = SymbolOrEmpty("DatasetExtractor_Stroke_Template");
    public static          UISymbol DatasetFiles = SymbolOrEmpty("DatasetFiles");
    public static          UISymbol DatasetFiles_Solid_Template = SymbolOrEmpty("DatasetFiles_Solid_Template");
    public static          UISymbol DatasetFiles_Stroke_Template = SymbolOrEmpty("DatasetFiles_Stroke_Template");
    public static          UISymbol DatasetFilesystem = SymbolOrEmpty("DatasetFilesystem");
    public static          UISymbol DatasetFilesystem_Solid_Template = SymbolOrEmpty("DatasetFilesystem_Solid_Template");
    public static          UISymbol DatasetFilesystem_Stroke_Template = SymbolOrEmpty("DatasetFilesystem_Stroke_Template");
    public static          UISymbol DatasetFilesystem_Template = SymbolOrEmpty("DatasetFilesystem_Template");
    public static          UISymbol DatasetMessages = SymbolOrEmpty("DatasetMessages");
    public static          UISymbol DatasetMessages_Solid_Template = SymbolOrEmpty("DatasetMessages_Solid_Template");
    public static          UISymbol DatasetMessages_Stroke_Template = SymbolOrEmpty("DatasetMessages_Stroke_Template");
    public static          UISymbol DatasetMusic = SymbolOrEmpty("DatasetMusic");
    public static          UISymbol DatasetMusic_Solid_Template = SymbolOrEmpty("DatasetMusic_Solid_Template");
    public static          UISymbol DatasetMusic_Stroke_Template = SymbolOrEmpty("DatasetMusic_Stroke_Template");
    public static          UISymbol DatasetNotes = SymbolOrEmpty("DatasetNotes");
    public static          UISymbol DatasetNotes_Solid_Template = SymbolOrEmpty("DatasetNotes_Solid_Template");
    public static          UISymbol DatasetNotes_Stroke_Template = SymbolOrEmpty("DatasetNotes_Stroke_Template");
    public static          UISymbol DatasetNotes_Template = SymbolOrEmpty("DatasetNotes_Template");
    public static          UISymbol DatasetPhone = SymbolOrEmpty("DatasetPhone");
    public static          UISymbol DatasetPhone_Solid_Template = SymbolOrEmpty("DatasetPhone_Solid_Template");
    public static          UISymbol DatasetPhone_Stroke_Template = SymbolOrEmpty("DatasetPhone_Stroke_Template");
    public static          UISymbol DatasetPhotos = SymbolOrEmpty("DatasetPhotos");
    public static          UISymbol DatasetPhotos_Solid_Template = SymbolOrEmpty("DatasetPhotos_Solid_Template");
    public static          UISymbol DatasetPhotos_Stroke_Template = SymbolOrEmpty("DatasetPhotos_Stroke_Template");
    public static          UISymbol DatasetPodcasts = SymbolOrEmpty("DatasetPodcasts");
    public static          UISymbol DatasetPodcasts_Solid_Template = SymbolOrEmpty("DatasetPodcasts_Solid_Template");
    public static          UISymbol DatasetPodcasts_Stroke_Template = SymbolOrEmpty("DatasetPodcasts_Stroke_Template");
    public static          UISymbol DatasetProfiles = SymbolOrEmpty("DatasetProfiles");
    public static          UISymbol DatasetProfiles_Solid_Template = SymbolOrEmpty("DatasetProfiles_Solid_Template");
    public static          UISymbol DatasetProfiles_Stroke_Template = SymbolOrEmpty("DatasetProfiles_Stroke_Template");
    public static          UISymbol DatasetQuicktransfer = SymbolOrEmpty("DatasetQuicktransfer");
    public static          UISymbol DatasetQuicktransfer_Solid_Template = SymbolOrEmpty("DatasetQuicktransfer_Solid_Template");
    public static          UISymbol DatasetQuicktransfer_Stroke_Template = SymbolOrEmpty("DatasetQuicktransfer_Stroke_Template");
    public static          UISymbol DatasetRingtones = SymbolOrEmpty("DatasetRingtones");
    public static          UISymbol DatasetRingtones_Solid_Template = SymbolOrEmpty("DatasetRingtones_Solid_Template");
    public static          UISymbol DatasetRingtones_Stroke_Template = SymbolOrEmpty("DatasetRingtones_Stroke_Template");
    public static          UISymbol DatasetSafari = SymbolOrEmpty("DatasetSafari");
    public static          UISymbol DatasetSafariBookmarks = SymbolOrEmpty("DatasetSafariBookmarks");
    public static          UISymbol DatasetSafariBookmarks_Solid_Template = SymbolOrEmpty("DatasetSafariBookmarks_Solid_Template");
    public static          UISymbol DatasetSafariBookmarks_Stroke_Template = SymbolOrEmpty("DatasetSafariBookmarks_Stroke_Template");
    public static          UISymbol DatasetSafariHistory = SymbolOrEmpty("DatasetSafariHistory");
    public static          UISymbol DatasetSafariHistory_Solid_Template = SymbolOrEmpty("DatasetSafariHistory_Solid_Template");
    public static          UISymbol DatasetSafariHistory_Stroke_Template = SymbolOrEmpty("DatasetSafariHistory_Stroke_Template");
    public static          UISymbol DatasetSafariReading = SymbolOrEmpty("DatasetSafariReading");
    public static          UISymbol DatasetSafariReading_Solid_Template = SymbolOrEmpty("DatasetSafariReading_Solid_Template");
    public static          UISymbol DatasetSafariReading_Stroke_Template = SymbolOrEmpty("DatasetSafariReading_Stroke_Template");
    public static          UISymbol DatasetSafari_Solid_Template = SymbolOrEmpty("DatasetSafari_Solid_Template");
    public static          UISymbol DatasetSafari_Stroke_Template = SymbolOrEmpty("DatasetSafari_Stroke_Template");
    public static          UISymbol DatasetSpydetectFrame = SymbolOrEmpty("DatasetSpydetectFrame");
    public static          UISymbol DatasetSpydetectFrame_Solid_Template = SymbolOrEmpty("DatasetSpydetectFrame_Solid_Template");
    public static          UISymbol DatasetSpydetectFrame_Stroke_Template = SymbolOrEmpty("DatasetSpydetectFrame_Stroke_Template");
    public static          UISymbol DatasetSpydetectWhiteFrame = SymbolOrEmpty("DatasetSpydetectWhiteFrame");
    public static          UISymbol DatasetSupervision = SymbolOrEmpty("DatasetSupervision");
    public static          UISymbol DatasetSupervision_Solid_Template = SymbolOrEmpty("DatasetSupervision_Solid_Template");
    public static          UISymbol DatasetSupervision_Stroke_Template = SymbolOrEmpty("DatasetSupervision_Stroke_Template");
    public static          UISymbol DatasetVideos = SymbolOrEmpty("DatasetVideos");
    public static          UISymbol DatasetVideos_Solid_Template = SymbolOrEmpty("DatasetVideos_Solid_Template");
    public static          UISymbol DatasetVideos_Stroke_Template = SymbolOrEmpty("DatasetVideos_Stroke_Template");
    public static          UISymbol DatasetVoice = SymbolOrEmpty("DatasetVoice");
    public static          UISymbol DatasetVoice_Solid_Template = SymbolOrEmpty("DatasetVoice_Solid_Template");
    public static          UISymbol DatasetVoice_Stroke_Template = SymbolOrEmpty("DatasetVoice_Stroke_Template");
    public static          UISymbol DatasetVoicemail = SymbolOrEmpty("DatasetVoicemail");
    public static          UISymbol DatasetVoicemail_Solid_Template = SymbolOrEmpty("DatasetVoicemail_Solid_Template");
    public static          UISymbol DatasetVoicemail_Stroke_Template = SymbolOrEmpty("DatasetVoicemail_Stroke_Template");
    public static          UISymbol DatasetWhatsup = SymbolOrEmpty("DatasetWhatsup");
    public static          UISymbol DatasetWhatsupBusiness = SymbolOrEmpty("DatasetWhatsupBusiness");
    public static          UISymbol DatasetWhatsupBusiness_Solid_Template = SymbolOrEmpty("DatasetWhatsupBusiness_Solid_Template");
    public static          UISymbol DatasetWhatsupBusiness_Stroke_Template = SymbolOrEmpty("DatasetWhatsupBusiness_Stroke_Template");
    public static          UISymbol DatasetWhatsup_Solid_Template = SymbolOrEmpty("DatasetWhatsup_Solid_Template");
    public static          UISymbol DatasetWhatsup_Stroke_Template = SymbolOrEmpty("DatasetWhatsup_Stroke_Template");
    public static          UISymbol Datasets_Color = SymbolOrEmpty("Datasets_Color");
    public static          UISymbol Datasets_Solid_Template = SymbolOrEmpty("Datasets_Solid_Template");
    public static          UISymbol Datasets_Stroke_Template = SymbolOrEmpty("Datasets_Stroke_Template");
    public static          UISymbol DeviceAccessibility_Color = SymbolOrEmpty("DeviceAccessibility_Color");
    public static          UISymbol DeviceAccessibility_Solid_Template = SymbolOrEmpty("DeviceAccessibility_Solid_Template");
    public static          UISymbol DeviceAccessibility_Stroke_Template = SymbolOrEmpty("DeviceAccessibility_Stroke_Template");
    public static          UISymbol DeviceConfig_Color = SymbolOrEmpty("DeviceConfig_Color");
    public static          UISymbol DeviceConfig_Stroke_Template = SymbolOrEmpty("DeviceConfig_Stroke_Template");
    public static          UISymbol DeviceDesktop_Color = SymbolOrEmpty("DeviceDesktop_Color");
    public static          UISymbol DeviceDesktop_Solid_Template = SymbolOrEmpty("DeviceDesktop_Solid_Template");
    public static          UISymbol DeviceDesktop_Stroke_Template = SymbolOrEmpty("DeviceDesktop_Stroke_Template");
    public static          UISymbol DeviceDouble_Color = SymbolOrEmpty("DeviceDouble_Color");
    public static          UISymbol DeviceDouble_Solid_Template = SymbolOrEmpty("DeviceDouble_Solid_Template");
    public static          UISymbol DeviceDouble_Stroke_Template = SymbolOrEmpty("DeviceDouble_Stroke_Template");
    public static          UISymbol DeviceEraseBatch_Color = SymbolOrEmpty("DeviceEraseBatch_Color");
    public static          UISymbol DeviceEraseBatch_Stroke_Template = SymbolOrEmpty("DeviceEraseBatch_Stroke_Template");
    public static          UISymbol DeviceErase_Color = SymbolOrEmpty("DeviceErase_Color");
    public static          UISymbol DeviceErase_Stroke_Template = SymbolOrEmpty("DeviceErase_Stroke_Template");
    public static          UISymbol DeviceFinish_Color = SymbolOrEmpty("DeviceFinish_Color");
    public static          UISymbol DeviceFinish_Stroke_Template = SymbolOrEmpty("DeviceFinish_Stroke_Template");
    public static          UISymbol DeviceInfoBatch_Color = SymbolOrEmpty("DeviceInfoBatch_Color");
    public static          UISymbol DeviceInfoBatch_Stroke_Template = SymbolOrEmpty("DeviceInfoBatch_Stroke_Template");
    public static          UISymbol DeviceInfo_Color = SymbolOrEmpty("DeviceInfo_Color");
    public static          UISymbol DeviceInfo_Stroke_Template = SymbolOrEmpty("DeviceInfo_Stroke_Template");
    public static          UISymbol DeviceIpadPro_Color = SymbolOrEmpty("DeviceIpadPro_Color");
    public static          UISymbol DeviceIpadPro_Solid_Template = SymbolOrEmpty("DeviceIpadPro_Solid_Template");
    public static          UISymbol DeviceIpadPro_Stroke_Template = SymbolOrEmpty("DeviceIpadPro_Stroke_Template");
    public static          UISymbol DeviceIpad_Color = SymbolOrEmpty("DeviceIpad_Color");
    public static          UISymbol DeviceIpad_Solid_Template = SymbolOrEmpty("DeviceIpad_Solid_Template");
    public static          UISymbol DeviceIpad_Stroke_Template = SymbolOrEmpty("DeviceIpad_Stroke_Template");
    public static          UISymbol DeviceIph12_Color = SymbolOrEmpty("DeviceIph12_Color");
    public static          UISymbol DeviceIph12_Solid_Template = SymbolOrEmpty("DeviceIph12_Solid_Template");
    public static          UISymbol DeviceIph12_Stroke_Template = SymbolOrEmpty("DeviceIph12_Stroke_Template");
    public static          UISymbol DeviceIph14_Color = SymbolOrEmpty("DeviceIph14_Color");
    public static          UISymbol DeviceIph14_Solid_Template = SymbolOrEmpty("DeviceIph14_Solid_Template");
    public static          UISymbol DeviceIph14_Stroke_Template = SymbolOrEmpty("DeviceIph14_Stroke_Template");
    public static          UISymbol DeviceIph8_Color = SymbolOrEmpty("DeviceIph8_Color");
    public static          UISymbol DeviceIph8_Solid_Template = SymbolOrEmpty("DeviceIph8_Solid_Template");
    public static          UISymbol DeviceIph8_Stroke_Template = SymbolOrEmpty("DeviceIph8_Stroke_Template");
    public static          UISymbol DeviceLaptop_Color = SymbolOrEmpty("DeviceLaptop_Color");
    public static          UISymbol DeviceLaptop_Solid_Template = SymbolOrEmpty("DeviceLaptop_Solid_Template");
    public static          UISymbol DeviceLaptop_Stroke_Template = SymbolOrEmpty("DeviceLaptop_Stroke_Template");
    public static          UISymbol DeviceSingleConfig_Color = SymbolOrEmpty("DeviceSingleConfig_Color");
    public static          UISymbol DeviceSingleConfig_Stroke_Template = SymbolOrEmpty("DeviceSingleConfig_Stroke_Template");
    public static          UISymbol DeviceSupervisionBatch_Color = SymbolOrEmpty("DeviceSupervisionBatch_Color");
    public static          UISymbol DeviceSupervisionBatch_Stroke_Template = SymbolOrEmpty("DeviceSupervisionBatch_Stroke_Template");
    public static          UISymbol DeviceSupervision_Color = SymbolOrEmpty("DeviceSupervision_Color");
    public static          UISymbol DeviceSupervision_Stroke_Template = SymbolOrEmpty("DeviceSupervision_Stroke_Template");
    public static          UISymbol DeviceVisionpro_Color = SymbolOrEmpty("DeviceVisionpro_Color");
    public static          UISymbol DeviceVisionpro_Solid_Template = SymbolOrEmpty("DeviceVisionpro_Solid_Template");
    public static          UISymbol DeviceVisionpro_Stroke_Template = SymbolOrEmpty("DeviceVisionpro_Stroke_Template");
    public static          UISymbol Devices_Color = SymbolOrEmpty("Devices_Color");
    public static          UISymbol Devices_Stroke_Template = SymbolOrEmpty("Devices_Stroke_Template");
    public static          UISymbol Discover_Color = SymbolOrEmpty("Discover_Color");
    public static          UISymbol Discover_Solid_Template = SymbolOrEmpty("Discover_Solid_Template");
    public static          UISymbol Discover_Stroke_Template = SymbolOrEmpty("Discover_Stroke_Template");
    public static          UISymbol DownArrow_Color = SymbolOrEmpty("DownArrow_Color");
    public static          UISymbol Download_Color = SymbolOrEmpty("Download_Color");
    public static          UISymbol Download_Stroke_Template = SymbolOrEmpty("Download_Stroke_Template");
    public static          UISymbol EmptyStateBlueprintsDark = SymbolOrEmpty("EmptyStateBlueprintsDark");
    public static          UISymbol EmptyStateBlueprintsLight = SymbolOrEmpty("EmptyStateBlueprintsLight");
    public static          UISymbol Encryption_Color = SymbolOrEmpty("Encryption_Color");
    public static          UISymbol Encryption_Solid_Template = SymbolOrEmpty("Encryption_Solid_Template");
    public static          UISymbol Encryption_Stroke_Template = SymbolOrEmpty("Encryption_Stroke_Template");
    public static          UISymbol Expand_Color = SymbolOrEmpty("Expand_Color");
    public static          UISymbol Expand_Solid_Template = SymbolOrEmpty("Expand_Solid_Template");
    public static          UISymbol Expand_Stroke_Template = SymbolOrEmpty("Expand_Stroke_Template");
    public static          UISymbol ExpandArrows_Stroke_Template = SymbolOrEmpty("ExpandArrows_Stroke_Template");
    public static          UISymbol Export_Color = SymbolOrEmpty("Export_Color");
    public static          UISymbol Export_Stroke_Template = SymbolOrEmpty("Export_Stroke_Template");
    public static          UISymbol Faceid_Color = SymbolOrEmpty("Faceid_Color");
    public static          UISymbol Faceid_Solid_Template = SymbolOrEmpty("Faceid_Solid_Template");
    public static          UISymbol Faceid_Stroke_Template = SymbolOrEmpty("Faceid_Stroke_Template");
    /// <summary>
    /// The field literal "FaceTimeCallIncoming_Fill_Template" produces a flag of true at
    /// initialization, just as a runtime request with the same string would, since both go through
    /// the same EndsWith test on the same text and then share the single cache entry.
    /// </summary>
    public static          UISymbol FaceTimeCallIncoming_Fill_Template = SymbolOrEmpty("FaceTimeCallIncoming_Fill_Template");
    public static          UISymbol FaceTimeCallIncoming_Color_Template = SymbolOrEmpty("FaceTimeCallIncoming_Color_Template");
    public static          UISymbol FaceTimeCallIncoming_Solid_Template = SymbolOrEmpty("FaceTimeCallIncoming_Solid_Template");
    public static          UISymbol FaceTimeCallIncoming_Stroke_Template = SymbolOrEmpty("FaceTimeCallIncoming_Stroke_Template");
    public static          UISymbol FaceTimeCallMissed_Fill_Template = SymbolOrEmpty("FaceTimeCallMissed_Fill_Template");
    public static          UISymbol FaceTimeCallMissed_Color_Template = SymbolOrEmpty("FaceTimeCallMissed_Color_Template");
    public static          UISymbol FaceTimeCallMissed_Solid_Template = SymbolOrEmpty("FaceTimeCallMissed_Solid_Template");
    public static          UISymbol FaceTimeCallMissed_Stroke_Template = SymbolOrEmpty("FaceTimeCallMissed_Stroke_Template");
    public static          UISymbol FaceTimeCallOutgoing_Fill_Template = SymbolOrEmpty("FaceTimeCallOutgoing_Fill_Template");
    public static          UISymbol FaceTimeCallOutgoing_Color_Template = SymbolOrEmpty("FaceTimeCallOutgoing_Color_Template");
    public static          UISymbol FaceTimeCallOutgoing_Solid_Template = SymbolOrEmpty("FaceTimeCallOutgoing_Solid_Template");
    public static          UISymbol FaceTimeCallOutgoing_Stroke_Template = SymbolOrEmpty("FaceTimeCallOutgoing_Stroke_Template");
    public static          UISymbol Filter_Color = SymbolOrEmpty("Filter_Color");
    public static          UISymbol Filter_Solid_Template = SymbolOrEmpty("Filter_Solid_Template");
    public static          UISymbol Filter_Stroke_Template = SymbolOrEmpty("Filter_Stroke_Template");
    public static          UISymbol Findmy_Color = SymbolOrEmpty("Findmy_Color");
    public static          UISymbol Findmy_Solid_Template = SymbolOrEmpty("Findmy_Solid_Template");
    public static          UISymbol Findmy_Stroke_Template = SymbolOrEmpty("Findmy_Stroke_Template");
    public static          UISymbol Folder_Color = SymbolOrEmpty("Folder_Color");
    public static          UISymbol Folder_Solid_Template = SymbolOrEmpty("Folder_Solid_Template");
    public static          UISymbol Folder_Stroke_Template = SymbolOrEmpty("Folder_Stroke_Template");
    public static          UISymbol Group_Color = SymbolOrEmpty("Group_Color");
    public static          UISymbol Group_Solid_Template = SymbolOrEmpty("Group_Solid_Template");
    public static          UISymbol Group_Stroke_Template = SymbolOrEmpty("Group_Stroke_Template");
    public static          UISymbol Hardware_Color = SymbolOrEmpty("Hardware_Color");
    public static          UISymbol Hardware_Solid_Template = SymbolOrEmpty("Hardware_Solid_Template");
    public static          UISymbol Hardware_Stroke_Template = SymbolOrEmpty("Hardware_Stroke_Template");
    public static          UISymbol Help_Color = SymbolOrEmpty("Help_Color");
    public static          UISymbol Help_Solid_Template = SymbolOrEmpty("Help_Solid_Template");
    public static          UISymbol Help_Stroke_Template = SymbolOrEmpty("Help_Stroke_Template");
    public static          UISymbol ImaizngGradient_Color = SymbolOrEmpty("ImaizngGradient_Color");
    public static          UISymbol Imaizng_Color = SymbolOrEmpty("Imaizng_Color");
    public static          UISymbol Imaizng_Solid_Template = SymbolOrEmpty("Imaizng_Solid_Template");
    public static          UISymbol Imaizng_Stroke_Template = SymbolOrEmpty("Imaizng_Stroke_Template");
    public static          UISymbol Import_Color = SymbolOrEmpty("Import_Color");
    public static          UISymbol Import_Stroke_Template = SymbolOrEmpty("Import_Stroke_Template");
    public static          UISymbol Info_Color = SymbolOrEmpty("Info_Color");
    public static          UISymbol Info_Solid_Template = SymbolOrEmpty("Info_Solid_Template");
    public static          UISymbol Info_Stroke_Template = SymbolOrEmpty("Info_Stroke_Template");
    public static          UISymbol Invisible_Color = SymbolOrEmpty("Invisible_Color");
    public static          UISymbol Invisible_Solid_Template = SymbolOrEmpty("Invisible_Solid_Template");
    public static          UISymbol Invisible_Stroke_Template = SymbolOrEmpty("Invisible_Stroke_Template");
    public static          UISymbol Language_Color = SymbolOrEmpty("Language_Color");
    public static          UISymbol Language_Solid_Template = SymbolOrEmpty("Language_Solid_Template");
    public static          UISymbol Language_Stroke_Template = SymbolOrEmpty("Language_Stroke_Template");
    public static          UISymbol Location_Color = SymbolOrEmpty("Location_Color");
    public static          UISymbol Location_Solid_Template = SymbolOrEmpty("Location_Solid_Template");
    public static          UISymbol Location_Stroke_Template = SymbolOrEmpty("Location_Stroke_Template");
    public static          UISymbol Lock2Off_Color = SymbolOrEmpty("Lock2Off_Color");
    public static          UISymbol Lock2Off_Solid_Template = SymbolOrEmpty("Lock2Off_Solid_Template");
    public static          UISymbol Lock2On_Color = SymbolOrEmpty("Lock2On_Color");
    public static          UISymbol Lock2On_Solid_Template = SymbolOrEmpty("Lock2On_Solid_Template");
    public static          UISymbol LockOff_Solid_Template = SymbolOrEmpty("LockOff_Solid_Template");
    public static          UISymbol LockOff_Stroke_Template = SymbolOrEmpty("LockOff_Stroke_Template");
    public static          UISymbol LockOn_Solid_Template = SymbolOrEmpty("LockOn_Solid_Template");
    public static          UISymbol LockOn_Stroke_Template = SymbolOrEmpty("LockOn_Stroke_Template");
    public static          UISymbol LockS_Solid_Template = SymbolOrEmpty("LockS_Solid_Template");
    public static          UISymbol Logout_Color = SymbolOrEmpty("Logout_Color");
    public static          UISymbol Logout_Solid_Template = SymbolOrEmpty("Logout_Solid_Template");
    public static          UISymbol Logout_Stroke_Template = SymbolOrEmpty("Logout_Stroke_Template");
    public static          UISymbol Mail_Color = SymbolOrEmpty("Mail_Color");
    public static          UISymbol Mail_Solid_Template = SymbolOrEmpty("Mail_Solid_Template");
    public static          UISymbol Mail_Stroke_Template = SymbolOrEmpty("Mail_Stroke_Template");
    public static          UISymbol Map_Color = SymbolOrEmpty("Map_Color");
    public static          UISymbol Map_Solid_Template = SymbolOrEmpty("Map_Solid_Template");
    public static          UISymbol Map_Stroke_Template = SymbolOrEmpty("Map_Stroke_Template");
    public static          UISymbol More_Color = SymbolOrEmpty("More_Color");
    public static          UISymbol More_Stroke_Template = SymbolOrEmpty("More_Stroke_Template");
    public static          UISymbol Move_Color = SymbolOrEmpty("Move_Color");
    public static          UISymbol Move_Solid_Template = SymbolOrEmpty("Move_Solid_Template");
    public static          UISymbol Move_Stroke_Template = SymbolOrEmpty("Move_Stroke_Template");
    public static          UISymbol NotesNoSelection_Stroke = SymbolOrEmpty("NotesNoSelection_Stroke");
    public static          UISymbol Operations_Color = SymbolOrEmpty("Operations_Color");
    public static          UISymbol Operations_Solid_Template = SymbolOrEmpty("Operations_Solid_Template");
    public static          UISymbol Operations_Stroke_Template = SymbolOrEmpty("Operations_Stroke_Template");
    public static          UISymbol Orders_Color = SymbolOrEmpty("Orders_Color");
    public static          UISymbol Orders_Solid_Template = SymbolOrEmpty("Orders_Solid_Template");
    public static          UISymbol Orders_Stroke_Template = SymbolOrEmpty("Orders_Stroke_Template");
    public static          UISymbol OsReinstall_Color = SymbolOrEmpty("OsReinstall_Color");
    public static          UISymbol OsReinstall_Solid_Template = SymbolOrEmpty("OsReinstall_Solid_Template");
    public static          UISymbol OsReinstall_Stroke_Template = SymbolOrEmpty("OsReinstall_Stroke_Template");
    public static          UISymbol Os_Color = SymbolOrEmpty("Os_Color");
    public static          UISymbol Os_Solid_Template = SymbolOrEmpty("Os_Solid_Template");
    public static          UISymbol Os_Stroke_Template = SymbolOrEmpty("Os_Stroke_Template");
    public static          UISymbol Pause_Color = SymbolOrEmpty("Pause_Color");
    public static          UISymbol Pause_Solid_Template = SymbolOrEmpty("Pause_Solid_Template");
    public static          UISymbol Pause_Stroke_Template = SymbolOrEmpty("Pause_Stroke_Template");
    public static          UISymbol PhoneCallIncoming_Fill_Template = SymbolOrEmpty("PhoneCallIncoming_Fill_Template");
    public static          UISymbol PhoneCallIncoming_Color_Template = SymbolOrEmpty("PhoneCallIncoming_Color_Template");
    public static          UISymbol PhoneCallIncoming_Solid_Template = SymbolOrEmpty("PhoneCallIncoming_Solid_Template");
    public static          UISymbol PhoneCallIncoming_Stroke_Template = SymbolOrEmpty("PhoneCallIncoming_Stroke_Template");
    public static          UISymbol PhoneCallMissed_Fill_Template = SymbolOrEmpty("PhoneCallMissed_Fill_Template");
    public static          UISymbol PhoneCallMissed_Color_Template = SymbolOrEmpty("PhoneCallMissed_Color_Template");
    public static          UISymbol PhoneCallMissed_Solid_Template = SymbolOrEmpty("PhoneCallMissed_Solid_Template");
    public static          UISymbol PhoneCallMissed_Stroke_Template = SymbolOrEmpty("PhoneCallMissed_Stroke_Template");
    public static          UISymbol PhoneCallOutgoing_Fill_Template = SymbolOrEmpty("PhoneCallOutgoing_Fill_Template");
    public static          UISymbol PhoneCallOutgoing_Color_Template = SymbolOrEmpty("PhoneCallOutgoing_Color_Template");
    public static          UISymbol PhoneCallOutgoing_Solid_Template = SymbolOrEmpty("PhoneCallOutgoing_Solid_Template");
    public static          UISymbol PhoneCallOutgoing_Stroke_Template = SymbolOrEmpty("PhoneCallOutgoing_Stroke_Template");
    public static          UISymbol PhoneCall_Frame_Template = SymbolOrEmpty("PhoneCall_Frame_Template");
    public static          UISymbol PhoneCall_Stroke_Template = SymbolOrEmpty("PhoneCall_Stroke_Template");
    public static          UISymbol PhoneCall_Solid_Template = SymbolOrEmpty("PhoneCall_Solid_Template");
    public static          UISymbol PhotosAll_Color = SymbolOrEmpty("PhotosAll_Color");
    public static          UISymbol PhotosAll_Solid_Template = SymbolOrEmpty("PhotosAll_Solid_Template");
    public static          UISymbol PhotosAll_Stroke_Template = SymbolOrEmpty("PhotosAll_Stroke_Template");
    public static          UISymbol PhotosAnimated_Color = SymbolOrEmpty("PhotosAnimated_Color");
    public static          UISymbol PhotosAnimated_Solid_Template = SymbolOrEmpty("PhotosAnimated_Solid_Template");
    public static          UISymbol PhotosAnimated_Stroke_Template = SymbolOrEmpty("PhotosAnimated_Stroke_Template");
    public static          UISymbol PhotosCamera_Color = SymbolOrEmpty("PhotosCamera_Color");
    public static          UISymbol PhotosCamera_Solid_Template = SymbolOrEmpty("PhotosCamera_Solid_Template");
    public static          UISymbol PhotosCamera_Stroke_Template = SymbolOrEmpty("PhotosCamera_Stroke_Template");
    public static          UISymbol PhotosCinematic_Color = SymbolOrEmpty("PhotosCinematic_Color");
    public static          UISymbol PhotosCinematic_Solid_Template = SymbolOrEmpty("PhotosCinematic_Solid_Template");
    public static          UISymbol PhotosCinematic_Stroke_Template = SymbolOrEmpty("PhotosCinematic_Stroke_Template");
    public static          UISymbol PhotosFavorites_Color = SymbolOrEmpty("PhotosFavorites_Color");
    public static          UISymbol PhotosFavorites_Solid_Template = SymbolOrEmpty("PhotosFavorites_Solid_Template");
    public static          UISymbol PhotosFavorites_Stroke_Template = SymbolOrEmpty("PhotosFavorites_Stroke_Template");
    public static          UISymbol PhotosLive_Color = SymbolOrEmpty("PhotosLive_Color");
    public static          UISymbol PhotosLive_Solid_Template = SymbolOrEmpty("PhotosLive_Solid_Template");
    public static          UISymbol PhotosLive_Stroke_Template = SymbolOrEmpty("PhotosLive_Stroke_Template");
    public static          UISymbol PhotosPano_Color = SymbolOrEmpty("PhotosPano_Color");
    public static          UISymbol PhotosPano_Solid_Template = SymbolOrEmpty("PhotosPano_Solid_Template");
    public static          UISymbol PhotosPano_Stroke_Template = SymbolOrEmpty("PhotosPano_Stroke_Template");
    public static          UISymbol PhotosPortrait_Color = SymbolOrEmpty("PhotosPortrait_Color");
    public static          UISymbol PhotosPortrait_Solid_Template = SymbolOrEmpty("PhotosPortrait_Solid_Template");
    public static          UISymbol PhotosPortrait_Stroke_Template = SymbolOrEmpty("PhotosPortrait_Stroke_Template");
    public static          UISymbol PhotosScreenshots_Color = SymbolOrEmpty("PhotosScreenshots_Color");
    public static          UISymbol PhotosScreenshots_Solid_Template = SymbolOrEmpty("PhotosScreenshots_Solid_Template");
    public static          UISymbol PhotosScreenshots_Stroke_Template = SymbolOrEmpty("PhotosScreenshots_Stroke_Template");
    public static          UISymbol PhotosSelfies_Color = SymbolOrEmpty("PhotosSelfies_Color");
    public static          UISymbol PhotosSelfies_Solid_Template = SymbolOrEmpty("PhotosSelfies_Solid_Template");
    public static          UISymbol PhotosSelfies_Stroke_Template = SymbolOrEmpty("PhotosSelfies_Stroke_Template");
    public static          UISymbol PhotosSlomo_Color = SymbolOrEmpty("PhotosSlomo_Color");
    public static          UISymbol PhotosSlomo_Solid_Template = SymbolOrEmpty("PhotosSlomo_Solid_Template");
    public static          UISymbol PhotosSlomo_Stroke_Template = SymbolOrEmpty("PhotosSlomo_Stroke_Template");
    public static          UISymbol PhotosTimelapse_Color = SymbolOrEmpty("PhotosTimelapse_Color");
    public static          UISymbol PhotosTimelapse_Solid_Template = SymbolOrEmpty("PhotosTimelapse_Solid_Template");
    public static          UISymbol PhotosTimelapse_Stroke_Template = SymbolOrEmpty("PhotosTimelapse_Stroke_Template");
    public static          UISymbol PhotosVideos_Color = SymbolOrEmpty("PhotosVideos_Color");
    public static          UISymbol PhotosVideos_Solid_Template = SymbolOrEmpty("PhotosVideos_Solid_Template");
    public static          UISymbol PhotosVideos_Stroke_Template = SymbolOrEmpty("PhotosVideos_Stroke_Template");
    public static          UISymbol Pin_Yes_Stoke_Template = SymbolOrEmpty("Pin_Yes_Stoke_Template");
    public static          UISymbol Play_Color = SymbolOrEmpty("Play_Color");
    public static          UISymbol Play_Solid_Template = SymbolOrEmpty("Play_Solid_Template");
    public static          UISymbol Play_Stroke_Template = SymbolOrEmpty("Play_Stroke_Template");
    public static          UISymbol Point_Color = SymbolOrEmpty("Point_Color");
    public static          UISymbol Point_Solid_Template = SymbolOrEmpty("Point_Solid_Template");
    public static          UISymbol Point_Stroke_Template = SymbolOrEmpty("Point_Stroke_Template");
    public static          UISymbol PreferencesBackupFrame_Color = SymbolOrEmpty("PreferencesBackupFrame_Color");
    public static          UISymbol PreferencesBackup_Color = SymbolOrEmpty("PreferencesBackup_Color");
    public static          UISymbol PreferencesBackup_Solid_Template = SymbolOrEmpty("PreferencesBackup_Solid_Template");
    public static          UISymbol PreferencesBackup_Stroke_Template = SymbolOrEmpty("PreferencesBackup_Stroke_Template");
    public static          UISymbol PreferencesDataFrame_Color = SymbolOrEmpty("PreferencesDataFrame_Color");
    public static          UISymbol PreferencesData_Color = SymbolOrEmpty("PreferencesData_Color");
    public static          UISymbol PreferencesData_Solid_Template = SymbolOrEmpty("PreferencesData_Solid_Template");
    public static          UISymbol PreferencesData_Stroke_Template = SymbolOrEmpty("PreferencesData_Stroke_Template");
    public static          UISymbol PreferencesDevicesFrame_Color = SymbolOrEmpty("PreferencesDevicesFrame_Color");
    public static          UISymbol PreferencesDevices_Color = SymbolOrEmpty("PreferencesDevices_Color");
    public static          UISymbol PreferencesDevices_Solid_Template = SymbolOrEmpty("PreferencesDevices_Solid_Template");
    public static          UISymbol PreferencesDevices_Stroke_Template = SymbolOrEmpty("PreferencesDevices_Stroke_Template");
    public static          UISymbol PreferencesGeneralFrame_Color = SymbolOrEmpty("PreferencesGeneralFrame_Color");
    public static          UISymbol PreferencesGeneral_Color = SymbolOrEmpty("PreferencesGeneral_Color");
    public static          UISymbol PreferencesGeneral_Solid_Template = SymbolOrEmpty("PreferencesGeneral_Solid_Template");
    public static          UISymbol PreferencesGeneral_Stroke_Template = SymbolOrEmpty("PreferencesGeneral_Stroke_Template");
    public static          UISymbol PreferencesLibraryFrame_Color = SymbolOrEmpty("PreferencesLibraryFrame_Color");
    public static          UISymbol PreferencesLibrary_Color = SymbolOrEmpty("PreferencesLibrary_Color");
    public static          UISymbol PreferencesLibrary_Solid_Template = SymbolOrEmpty("PreferencesLibrary_Solid_Template");
    public static          UISymbol PreferencesLibrary_Stroke_Template = SymbolOrEmpty("PreferencesLibrary_Stroke_Template");
    public static          UISymbol PreferencesMediaFrame_Color = SymbolOrEmpty("PreferencesMediaFrame_Color");
    public static          UISymbol PreferencesNetworkFrame_Color = SymbolOrEmpty("PreferencesNetworkFrame_Color");
    public static          UISymbol PreferencesNetwork_Color = SymbolOrEmpty("PreferencesNetwork_Color");
    public static          UISymbol PreferencesNetwork_Solid_Template = SymbolOrEmpty("PreferencesNetwork_Solid_Template");
    public static          UISymbol PreferencesNetwork_Stroke_Template = SymbolOrEmpty("PreferencesNetwork_Stroke_Template");
    public static          UISymbol PreferencesPhotosFrame_Color = SymbolOrEmpty("PreferencesPhotosFrame_Color");
    public static          UISymbol PreferencesStorageFrame_Color = SymbolOrEmpty("PreferencesStorageFrame_Color");
    public static          UISymbol PreferencesStorage_Color = SymbolOrEmpty("PreferencesStorage_Color");
    public static          UISymbol PreferencesStorage_Solid_Template = SymbolOrEmpty("PreferencesStorage_Solid_Template");
    public static          UISymbol PreferencesStorage_Stroke_Template = SymbolOrEmpty("PreferencesStorage_Stroke_Template");
    public static          UISymbol Print_Color = SymbolOrEmpty("Print_Color");
    public static          UISymbol Print_Solid_Template = SymbolOrEmpty("Print_Solid_Template");
    public static          UISymbol Print_Template = SymbolOrEmpty("Print_Template");
    public static          UISymbol Radio = SymbolOrEmpty("Radio");
    public static          UISymbol RadioActive = SymbolOrEmpty("RadioActive");
    public static          UISymbol Refresh_Color = SymbolOrEmpty("Refresh_Color");
    public static          UISymbol Refresh_Stroke_Template = SymbolOrEmpty("Refresh_Stroke_Template");
    public static          UISymbol Remove_Color = SymbolOrEmpty("Remove_Color");
    public static          UISymbol Remove_Solid_Template = SymbolOrEmpty("Remove_Solid_Template");
    public static          UISymbol Remove_Stroke_Template = SymbolOrEmpty("Remove_Stroke_Template");
    public static          UISymbol Renames_Color = SymbolOrEmpty("Renames_Color");
    public static          UISymbol Renames_Stroke_Template = SymbolOrEmpty("Renames_Stroke_Template");
    public static          UISymbol Reseller_Color = SymbolOrEmpty("Reseller_Color");
    public static          UISymbol Reseller_Solid_Template = SymbolOrEmpty("Reseller_Solid_Template");
    public static          UISymbol Reseller_Stroke_Template = SymbolOrEmpty("Reseller_Stroke_Template");
    public static          UISymbol Restart_Color = SymbolOrEmpty("Restart_Color");
    public static          UISymbol Restart_Stroke_Template = SymbolOrEmpty("Restart_Stroke_Template");
    public static          UISymbol Restore_Color = SymbolOrEmpty("Restore_Color");
    public static          UISymbol Restore_Stroke_Template = SymbolOrEmpty("Restore_Stroke_Template");
    public static          UISymbol RightArrow_Color = SymbolOrEmpty("RightArrow_Color");
    public static          UISymbol Schedule_Color = SymbolOrEmpty("Schedule_Color");
    public static          UISymbol Schedule_Solid_Template = SymbolOrEmpty("Schedule_Solid_Template");
    public static          UISymbol Schedule_Stroke_Template = SymbolOrEmpty("Schedule_Stroke_Template");
    public static          UISymbol Search_Color = SymbolOrEmpty("Search_Color");
    public static          UISymbol Search_Solid_Template = SymbolOrEmpty("Search_Solid_Template");
    public static          UISymbol Search_Stroke_Template = SymbolOrEmpty("Search_Stroke_Template");
    public static          UISymbol SettingsAutoback_Color = SymbolOrEmpty("SettingsAutoback_Color");
    public static          UISymbol SettingsAutoback_Solid_Template = SymbolOrEmpty("SettingsAutoback_Solid_Template");
    public static          UISymbol SettingsAutoback_Stroke_Template = SymbolOrEmpty("SettingsAutoback_Stroke_Template");
    public static          UISymbol SettingsBackupArchiving_Color = SymbolOrEmpty("SettingsBackupArchiving_Color");
    public static          UISymbol SettingsBackupArchiving_Solid_Template = SymbolOrEmpty("SettingsBackupArchiving_Solid_Template");
    public static          UISymbol SettingsBackupArchiving_Stroke_Template = SymbolOrEmpty("SettingsBackupArchiving_Stroke_Template");
    public static          UISymbol SettingsBackupLocation_Color = SymbolOrEmpty("SettingsBackupLocation_Color");
    public static          UISymbol SettingsBackupLocation_Solid_Template = SymbolOrEmpty("SettingsBackupLocation_Solid_Template");
    public static          UISymbol SettingsBackupLocation_Stroke_Template = SymbolOrEmpty("SettingsBackupLocation_Stroke_Template");
    public static          UISymbol SettingsDevice_Color = SymbolOrEmpty("SettingsDevice_Color");
    public static          UISymbol SettingsDevice_Solid_Template = SymbolOrEmpty("SettingsDevice_Solid_Template");
    public static          UISymbol SettingsDevice_Stroke_Template = SymbolOrEmpty("SettingsDevice_Stroke_Template");
    public static          UISymbol SettingsEncryption_Color = SymbolOrEmpty("SettingsEncryption_Color");
    public static          UISymbol SettingsEncryption_Solid_Template = SymbolOrEmpty("SettingsEncryption_Solid_Template");
    public static          UISymbol SettingsEncryption_Stroke_Template = SymbolOrEmpty("SettingsEncryption_Stroke_Template");
    public static          UISymbol SettingsOptions_Color = SymbolOrEmpty("SettingsOptions_Color");
    public static          UISymbol SettingsOptions_Solid_Template = SymbolOrEmpty("SettingsOptions_Solid_Template");
    public static          UISymbol SettingsOptions_Stroke_Template = SymbolOrEmpty("SettingsOptions_Stroke_Template");
    public static          UISymbol SettingsWifiConnection_Color = SymbolOrEmpty("SettingsWifiConnection_Color");
    public static          UISymbol SettingsWifiConnection_Solid_Template = SymbolOrEmpty("SettingsWifiConnection_Solid_Template");
    public static          UISymbol SettingsWifiConnection_Stroke_Template = SymbolOrEmpty("SettingsWifiConnection_Stroke_Template");
    public static          UISymbol Settings_Color = SymbolOrEmpty("Settings_Color");
    public static          UISymbol Settings_Solid_Template = SymbolOrEmpty("Settings_Solid_Template");
    public static          UISymbol Settings_Stroke_Template = SymbolOrEmpty("Settings_Stroke_Template");
    public static          UISymbol Share_Color = SymbolOrEmpty("Share_Color");
    public static          UISymbol Share_Stroke_Template = SymbolOrEmpty("Share_Stroke_Template");
    public static          UISymbol Shopping_Color = SymbolOrEmpty("Shopping_Color");
    public static          UISymbol Shopping_Solid_Template = SymbolOrEmpty("Shopping_Solid_Template");
    public static          UISymbol Shopping_Stroke_Template = SymbolOrEmpty("Shopping_Stroke_Template");
    public static          UISymbol Shutdown_Color = SymbolOrEmpty("Shutdown_Color");
    public static          UISymbol Shutdown_Stroke_Template = SymbolOrEmpty("Shutdown_Stroke_Template");
    public static          UISymbol SidebarCollapse_Color = SymbolOrEmpty("SidebarCollapse_Color");
    public static          UISymbol SidebarCollapse_Solid_Template = SymbolOrEmpty("SidebarCollapse_Solid_Template");
    public static          UISymbol SidebarCollapse_Stroke_Template = SymbolOrEmpty("SidebarCollapse_Stroke_Template");
    public static          UISymbol SidebarExpend_Color = SymbolOrEmpty("SidebarExpend_Color");
    public static          UISymbol SidebarExpend_Solid_Template = SymbolOrEmpty("SidebarExpend_Solid_Template");
    public static          UISymbol SidebarExpend_Stroke_Template = SymbolOrEmpty("SidebarExpend_Stroke_Template");
    public static          UISymbol Sidebar_Color = SymbolOrEmpty("Sidebar_Color");
    public static          UISymbol Sidebar_Solid_Template = SymbolOrEmpty("Sidebar_Solid_Template");
    public static          UISymbol Sidebar_Stroke_Template = SymbolOrEmpty("Sidebar_Stroke_Template");
    public static          UISymbol SidepanelCollapsed_Template = SymbolOrEmpty("SidepanelCollapsed_Template");
    public static          UISymbol SidepanelExpanded_Template = SymbolOrEmpty("SidepanelExpanded_Template");
    public static          UISymbol SingleApp_Color = SymbolOrEmpty("SingleApp_Color");
    public static          UISymbol SingleApp_Solid_Template = SymbolOrEmpty("SingleApp_Solid_Template");
    public static          UISymbol SingleApp_Stroke_Template = SymbolOrEmpty("SingleApp_Stroke_Template");
    public static          UISymbol Sleep_Color = SymbolOrEmpty("Sleep_Color");
    public static          UISymbol Sleep_Stroke_Template = SymbolOrEmpty("Sleep_Stroke_Template");
    public static          UISymbol SnapshotsConnector_Template = SymbolOrEmpty("SnapshotsConnector_Template");
    public static          UISymbol Sort_Color = SymbolOrEmpty("Sort_Color");
    public static          UISymbol Sort_Solid_Template = SymbolOrEmpty("Sort_Solid_Template");
    public static          UISymbol Sort_Stroke_Template = SymbolOrEmpty("Sort_Stroke_Template");
    public static          UISymbol SpydetectDetect_Color = SymbolOrEmpty("SpydetectDetect_Color");
    public static          UISymbol SpydetectDetect_Stroke_Template = SymbolOrEmpty("SpydetectDetect_Stroke_Template");
    public static          UISymbol Spydetect_Color = SymbolOrEmpty("Spydetect_Color");
    public static          UISymbol Spydetect_Stroke_Template = SymbolOrEmpty("Spydetect_Stroke_Template");
    public static          UISymbol Star_Color = SymbolOrEmpty("Star_Color");
    public static          UISymbol Star_Solid_Template = SymbolOrEmpty("Star_Solid_Template");
    public static          UISymbol Star_Stroke_Template = SymbolOrEmpty("Star_Stroke_Template");
    public static          UISymbol StatusSpinner = SymbolOrEmpty("StatusSpinner");
    public static          UISymbol StatusSpinnerBg = SymbolOrEmpty("StatusSpinnerBg");
    public static          UISymbol StatusSpinnerFilled = SymbolOrEmpty("StatusSpinnerFilled");
    public static          UISymbol Stop_Color = SymbolOrEmpty("Stop_Color");
    public static          UISymbol Stop_Solid_Template = SymbolOrEmpty("Stop_Solid_Template");
    public static          UISymbol Stop_Stroke_Template = SymbolOrEmpty("Stop_Stroke_Template");
    public static          UISymbol Table_Color = SymbolOrEmpty("Table_Color");
    public static          UISymbol Table_Solid_Template = SymbolOrEmpty("Table_Solid_Template");
    public static          UISymbol Table_Stroke_Template = SymbolOrEmpty("Table_Stroke_Template");
    public static          UISymbol Tag_Color = SymbolOrEmpty("Tag_Color");
    public static          UISymbol Tag_Solid_Template = SymbolOrEmpty("Tag_Solid_Template");
    public static          UISymbol Tag_Stroke_Template = SymbolOrEmpty("Tag_Stroke_Template");
    public static          UISymbol ToggleOff = SymbolOrEmpty("ToggleOff");
    public static          UISymbol ToggleOn = SymbolOrEmpty("ToggleOn");
    public static          UISymbol Tools_Color = SymbolOrEmpty("Tools_Color");
    public static          UISymbol Tools_Solid_Template = SymbolOrEmpty("Tools_Solid_Template");
    public static          UISymbol Tools_Stroke_Template = SymbolOrEmpty("Tools_Stroke_Template");
    public static          UISymbol Touchid_Color = SymbolOrEmpty("Touchid_Color");
    public static          UISymbol Touchid_Solid_Template = SymbolOrEmpty("Touchid_Solid_Template");
    public static          UISymbol Touchid_Stroke_Template = SymbolOrEmpty("Touchid_Stroke_Template");
    public static          UISymbol Transfer_Color = SymbolOrEmpty("Transfer_Color");
    public static          UISymbol Transfer_Stroke_Template = SymbolOrEmpty("Transfer_Stroke_Template");
    public static          UISymbol Trash_Color = SymbolOrEmpty("Trash_Color");
    public static          UISymbol Trash_Solid_Template = SymbolOrEmpty("Trash_Solid_Template");
    public static          UISymbol Trash_Stroke_Template = SymbolOrEmpty("Trash_Stroke_Template");
    public static          UISymbol User_Color = SymbolOrEmpty("User_Color");
    public static          UISymbol User_Solid_Template = SymbolOrEmpty("User_Solid_Template");
    public static          UISymbol User_Stroke_Template = SymbolOrEmpty("User_Stroke_Template");
    public static          UISymbol Visible_Color = SymbolOrEmpty("Visible_Color");
    public static          UISymbol Visible_Solid_Template = SymbolOrEmpty("Visible_Solid_Template");
    public static          UISymbol Visible_Stroke_Template = SymbolOrEmpty("Visible_Stroke_Template");
    public static          UISymbol Warranty_Color = SymbolOrEmpty("Warranty_Color");
    public static          UISymbol Warranty_Solid_Template = SymbolOrEmpty("Warranty_Solid_Template");
    public static          UISymbol Warranty_Stroke_Template = SymbolOrEmpty("Warranty_Stroke_Template");
    /// <summary>
    /// This field resolves like the others, but because its literal has no underscore before
    /// "Template" the cached symbol is built with the flag off. The constructor call in
    /// SymbolOrEmpty is the only place the flag is set, so there is no separate path that builds
    /// these NS names with the flag on.
    /// </summary>
    public static          UISymbol NSActionTemplate = SymbolOrEmpty("NSActionTemplate");
    public static          UISymbol NSAddTemplate = SymbolOrEmpty("NSAddTemplate");
    public static          UISymbol NSBluetoothTemplate = SymbolOrEmpty("NSBluetoothTemplate");
    public static          UISymbol NSBookmarksTemplate = SymbolOrEmpty("NSBookmarksTemplate");
    public static          UISymbol NSColumnViewTemplate = SymbolOrEmpty("NSColumnViewTemplate");
    public static          UISymbol NSEnterFullScreenTemplate = SymbolOrEmpty("NSEnterFullScreenTemplate");
    public static          UISymbol NSExitFullScreenTemplate = SymbolOrEmpty("NSExitFullScreenTemplate");
    public static          UISymbol NSFlowViewTemplate = SymbolOrEmpty("NSFlowViewTemplate");
    public static          UISymbol NSFollowLinkFreestandingTemplate = SymbolOrEmpty("NSFollowLinkFreestandingTemplate");
    public static          UISymbol NSGoBackTemplate = SymbolOrEmpty("NSGoBackTemplate");
    public static          UISymbol NSGoForwardTemplate = SymbolOrEmpty("NSGoForwardTemplate");
    public static          UISymbol NSGoLeftTemplate = SymbolOrEmpty("NSGoLeftTemplate");
    public static          UISymbol NSGoRightTemplate = SymbolOrEmpty("NSGoRightTemplate");
    public static          UISymbol NSHomeTemplate = SymbolOrEmpty("NSHomeTemplate");
    public static          UISymbol NSIChatTheaterTemplate = SymbolOrEmpty("NSIChatTheaterTemplate");
    public static          UISymbol IconEnter_Solid_Template = SymbolOrEmpty("IconEnter_Solid_Template");
    public static          UISymbol NSIconViewTemplate = SymbolOrEmpty("NSIconViewTemplate");
    public static          UISymbol NSInvalidDataFreestandingTemplate = SymbolOrEmpty("NSInvalidDataFreestandingTemplate");
    public static          UISymbol NSLeftFacingTriangleTemplate = SymbolOrEmpty("NSLeftFacingTriangleTemplate");
    public static          UISymbol NSListViewTemplate = SymbolOrEmpty("NSListViewTemplate");
    public static          UISymbol NSLockLockedTemplate = SymbolOrEmpty("NSLockLockedTemplate");
    public static          UISymbol NSLockUnlockedTemplate = SymbolOrEmpty("NSLockUnlockedTemplate");
    public static          UISymbol NSMenuMixedStateTemplate = SymbolOrEmpty("NSMenuMixedStateTemplate");
    public static          UISymbol NSMenuOnStateTemplate = SymbolOrEmpty("NSMenuOnStateTemplate");
    public static          UISymbol NSPathTemplate = SymbolOrEmpty("NSPathTemplate");
    public static          UISymbol NSQuickLookTemplate = SymbolOrEmpty("NSQuickLookTemplate");
    public static          UISymbol NSRefreshFreestandingTemplate = SymbolOrEmpty("NSRefreshFreestandingTemplate");
    public static          UISymbol NSRefreshTemplate = SymbolOrEmpty("NSRefreshTemplate");
    public static          UISymbol NSRemoveTemplate = SymbolOrEmpty("NSRemoveTemplate");
    public static          UISymbol NSRevealFreestandingTemplate = SymbolOrEmpty("NSRevealFreestandingTemplate");
    public static          UISymbol NSRightFacingTriangleTemplate = SymbolOrEmpty("NSRightFacingTriangleTemplate");
    public static          UISymbol NSShareTemplate = SymbolOrEmpty("NSShareTemplate");
    public static          UISymbol NSSlideshowTemplate = SymbolOrEmpty("NSSlideshowTemplate");
    public static          UISymbol NSSmartBadgeTemplate = SymbolOrEmpty("NSSmartBadgeTemplate");
    public static          UISymbol NSStopProgressFreestandingTemplate = SymbolOrEmpty("NSStopProgressFreestandingTemplate");
    /// <summary>
    /// After this last initializer has run, the cache holds one entry for every literal in this
    /// block, each either a loaded icon or a placeholder. Names requested later through
    /// Symbol(string), for example ones built at runtime, are added to the same dictionary on
    /// demand.
    /// </summary>
    public static          UISymbol NSStopProgressTemplate = SymbolOrEmpty("NSStopProgressTemplate");

    #region Access by name (runtime requery)

    /// <summary>
    /// Resolves a name to a UISymbol and never returns null for a non-null name. It checks the
    /// cache, otherwise reads a same-named static property of ViewKit.Properties.Resources through
    /// reflection, wraps an Icon value in a UISymbol, and stores a placeholder when nothing usable
    /// comes back. Every outcome is cached, so each name costs at most one reflection lookup per
    /// process. A null name throws ArgumentNullException from the dictionary at the first check,
    /// before the try block, so it never becomes a placeholder.
    /// </summary>
    private static UISymbol SymbolOrEmpty(string name)
    {
      // The lock spans the whole method, the check and the insert together, so two threads asking
      // for the same uncached name cannot both run reflection and store two different objects; the
      // second waits and then receives the first one's entry. The cost is that a slow resource
      // load holds up every other lookup meanwhile. Monitor locks are reentrant, so a nested call
      // on the same thread would not block on itself.
      lock (Symbols)
      {
        // Cache hit. The stored entry may be a placeholder left by an earlier miss, so a name that
        // failed once is returned as a placeholder on every later call without another reflection
        // attempt.
        if (Symbols.ContainsKey(name))
        {
          return Symbols[name];
        }

        // The try covers the type lookup, the property search, the getter call and the cast. Any
        // exception raised in them, including one thrown while the resource getter loads its data,
        // is discarded, and control reaches the placeholder step after the try.
        try
        {
          // The flags include Public and NonPublic, so the static property is found whatever its
          // access modifier. Instance is not among the flags, so instance properties are never
          // considered, and without IgnoreCase the name must match exactly.
          var prop = typeof(ViewKit.Properties.Resources).
            GetProperty(name, System.Reflection.BindingFlags.Static |
                              System.Reflection.BindingFlags.Public |
                              System.Reflection.BindingFlags.NonPublic);

          // A null result means Resources has no matching static property. Nothing is stored in
          // that case; the check after the try supplies the placeholder.
          if (prop is not null)
          {
            // The null target is what a static property getter expects. The as cast yields null
            // for any value that is not a System.Drawing.Icon, so a resource of another type
            // stored under this name is handled exactly like an absent one and ends up as a
            // placeholder.
            var val = prop.GetValue(null, null) as System.Drawing.Icon;
            if (val is not null)
            {
              // Stores the found icon together with a flag derived from the name. Worked: for
              // "Add_Solid_Template" EndsWith returns true; for "Add_Color" it returns false; for
              // "NSAddTemplate" it also returns false, because the required ending includes the
              // underscore.
              Symbols[name] = new UISymbol(val, name.EndsWith("_Template"));
            }
          }
        }
        catch
        {
          // Do nothing - return an empty symbol
        }

        // Reached after a successful store, an absent property, a non-Icon value or a swallowed
        // exception. Only the first of these has filled the entry, so this step is what makes
        // failures cached too; without it each later request for the same name would repeat the
        // reflection.
        if (!Symbols.ContainsKey(name))
        {
          // The placeholder is built with a null icon and a false flag regardless of the name's
          // ending, so even a failed "_Template" name is cached with the flag off.
          Symbols[name] = new UISymbol(null, false);
        }
        
        // Returns whatever the dictionary now holds for the name, so every caller, whether a field
        // initializer or a runtime lookup, receives the same object for the same name.
        return Symbols[name];
      }
    }

    /// <summary>
    /// Runtime lookup by string. It differs from the static fields only in how a miss is reported:
    /// the placeholder stays in the cache, but the caller receives null, so a plain null test tells
    /// whether an icon exists. A null name is not turned into a null result; it throws
    /// ArgumentNullException from the cache check inside SymbolOrEmpty.
    /// </summary>
    public static UISymbol Symbol(string name)
    {
      // Goes through the cache first, so a name already resolved by the field initializers costs
      // only a dictionary read here, and a name seen for the first time is resolved and cached
      // before the test below.
      var symbolValue = SymbolOrEmpty(name);
      // This test on Icon is the only place the code tells a found symbol from a placeholder;
      // entries are stored with an icon only after the Icon cast has succeeded, while placeholders
      // are built from null.
      if (symbolValue.Icon is not null)
      {
        // UISymbol is a reference type, since the method can return null, so this hands out the
        // shared cached object itself; any change a caller makes to it is visible to every other
        // holder of the same name, including the matching static field.
        return symbolValue;
      }

      // If not present, return null
      return null;
    }

    /// <summary>
    /// Compile-time-checked entry point: converts the enum member to its declared name and
    /// delegates to Symbol(string), so it shares the cache, the lock and the null-on-miss rule.
    /// Worked: Kind.Add_Color, value 3, becomes "Add_Color", and Symbol("Add_Color") returns the
    /// cached entry when an icon was found, otherwise null.
    /// </summary>
    public static UISymbol Symbol(Kind kind)
    {
      // Enum.GetName returns null for a number that matches no member, which happens only when an
      // out-of-range integer is cast to Kind, such as (Kind)1000, since the members are numbered 0
      // through 718.
      var name = Enum.GetName(typeof(Kind), kind);
      // Keeps a null name from reaching SymbolOrEmpty, where the dictionary check would throw
      // ArgumentNullException; an undefined Kind therefore yields null rather than an exception.
      if (name is not null)
      {
        // The name passed on is always a declared member spelling, so a null result from here
        // means that Resources has no static Icon property under that exact name, or that reading
        // it threw an exception, which was swallowed and cached as a placeholder.
        return Symbol(name);
      }

      return null;
    }

    #endregion
  }
}
