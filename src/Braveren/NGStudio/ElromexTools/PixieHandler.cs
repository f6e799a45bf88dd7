/*
 * Keeps the licensing state reported to it and answers edition and feature questions from that
 * state. One shared instance receives values through Report, which parses the SKU, trial and
 * trial-period text into static fields, keeps the beta-period text as it is, and then passes the
 * call on to the model. The query methods read only those static fields and the feature table, so
 * every check that tests the SKU answers false until Report has delivered a nonzero SKU. The
 * feature check looks up ordinary features in the table. For codec features it can also ask the
 * licence library, and it writes a positive codec answer back into the table so later calls find
 * it there.
 */
#region USING_DIRECTIVES
using Braveren.AppFramework;
using Braveren.Pixie;

#endregion
namespace Braveren.NGStudio.ElromexTools
{
    /// <summary>
    /// The constructor is private and the one instance is made in a static initializer, so all
    /// callers share it. The edition state is held in static fields rather than in the instance, so
    /// every reader sees the values from the latest Report call.
    /// </summary>
    public sealed class PixieHandler : IPixieHandler, Braveren.AppFramework.IPublicInterface {

        /// <summary>
        /// This is the model that Report forwards each value to and that EnableModal sets a flag
        /// on. It is created together with the handler and is never replaced, so callers can keep
        /// the reference.
        /// </summary>
        public PixieHandlerMainModel Model
        {
            get { return _model;  }
        }

        //supported SKU codes
        static int _SKU = 0;
        /// <summary>
        /// 0 means not a trial. The readers disagree on the nonzero values: GetPixieSKUCode and
        /// IsFeatureEnabled count any nonzero value as a trial, while GetSKUbyName and GetTrialDays
        /// need exactly 1.
        /// </summary>
        static int _Trial = 0;
        /// <summary>
        /// Trial length parsed in Report. Only GetTrialDays reads it, and only while _Trial is
        /// exactly 1.
        /// </summary>
        static int _TrialPeriod = 0;
        /// <summary>
        /// Kept as raw text with no parsing. GetBetaPeriod returns it and compares it with one
        /// fixed word. It starts empty, so that check is false until a beta value is reported.
        /// </summary>
        static string _BetaPeriod = "";

        /// <summary>
        /// Returns the instance made by the static initializer, so it is never null.
        /// </summary>
        public static PixieHandler Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// A static readonly field initializer runs before the first use of the class, so Instance
        /// already holds the object when it is first read.
        /// </summary>
        private static readonly PixieHandler _instance = new PixieHandler();
        private PixieHandlerMainModel _model = new PixieHandlerMainModel();
 

        private PixieHandler()
        {
        }

        /// <summary>
        /// Fixed text that does not depend on any reported state.
        /// </summary>
        public string Description
        {
            get { return "Pixie Handler"; }
        }

        /// <summary>
        /// Stores one reported value by its type, then forwards it unchanged to the model. At most
        /// one of the four branches matches. Any other type only reaches the model. For SKU, Trial
        /// and TrialPeriod, int.Parse throws on null, on non-numeric text or on out-of-range text,
        /// and the model is not called in that case. Example: Report(PixieType.SKU, "3") sets _SKU
        /// to 3, and later queries then use the third edition column.
        /// </summary>
        public PixieModalResponse Report(
            PixieType pixieType,
            string PixieText )
        {
            if (PixieType.SKU == pixieType)
                PixieHandler._SKU = int.Parse(PixieText);

            if (PixieType.Trial == pixieType)
                PixieHandler._Trial = int.Parse(PixieText);

            if (PixieType.TrialPeriod == pixieType)
                PixieHandler._TrialPeriod = int.Parse(PixieText);

            if (PixieType.BetaPeriod == pixieType)
                PixieHandler._BetaPeriod = PixieText;

            // The return value comes from the model, not from the field just parsed.
            return Model.Report(pixieType, PixieText);
        }

        /// <summary>
        /// Only stores the flag on the model. What the flag changes is handled inside the model.
        /// </summary>
        public void EnableModal(bool  bEnable)
        {
            Model.bEnableModal = bEnable;
        }

        /// <summary>
        /// Maps _SKU and _Trial to an edition code. SKU 0 returns false with None. SKU 1 gives HD
        /// whatever the trial value is. SKUs 2 and 3 both give UltimateTrial when _Trial is
        /// nonzero. SKU 4 gives HighEnd or HighEndTrial. An SKU outside 1-4, such as 7 or -1,
        /// matches no case and returns true with Code still None.
        /// </summary>
        public bool GetPixieSKUCode(out PixieSKUCode Code)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // early return below.
            Code = PixieSKUCode.None;

            //if we are not in the final waters of Pixie...
            if (PixieHandler._SKU == 0)
                return false;

            switch (PixieHandler._SKU)
            {
                case 1: Code = PixieSKUCode.HD; break;
                case 2: Code = (PixieHandler._Trial == 0 ? PixieSKUCode.Ultimate : PixieSKUCode.UltimateTrial); break;
                case 3: Code = (PixieHandler._Trial == 0 ? PixieSKUCode.UltimateCollection : PixieSKUCode.UltimateTrial); break;
                case 4: Code = (PixieHandler._Trial == 0 ? PixieSKUCode.HighEnd : PixieSKUCode.HighEndTrial); break;
            }

            return true;
        }

        /// <summary>
        /// Gives the edition name, with " Trial" added only when _Trial is exactly 1. For example,
        /// SKU 2 with trial 1 gives "Braveren Studio Trial". An SKU outside 1-4 returns true with an
        /// empty base name.
        /// </summary>
        public bool GetSKUbyName(out string sName)
        {
            // Set before the early return so that callers get an empty string together with false
            // when no SKU has been reported.
            sName = "";

            //if we are not in the final waters of Pixie...
            if (PixieHandler._SKU == 0)
                return false;

            switch (PixieHandler._SKU)
            {
                case 1: sName = "Braveren Studio"; break;
                case 2: sName = "Braveren Studio"; break;
                case 3: sName = "Braveren Studio"; break;
                case 4: sName = "Braveren Studio"; break;
            }

            if (PixieHandler._Trial == 1)
                sName += " Trial";

            return true;
        }

        //matrix to sort what features go in what SKU = Elromex_HD, Elromex_U, Elromex_UC, Elromex_SP
        private struct _FeatureMatrix
        {
            /// <summary>
            /// The key of the row. IsFeatureEnabled compares it with the requested feature and
            /// stops at the Elromex_LastFeature key.
            /// </summary>
            public PixieFeatureenum feature;
            /// <summary>
            /// There is one flag per edition column. The switch statements in IsFeatureEnabled read
            /// Elromex_HD for SKU 1, Elromex_U for 2, Elromex_UC for 3 and Elromex_SP for 4.
            /// </summary>
            public bool Elromex_HD;
            public bool Elromex_U;
            public bool Elromex_UC;
            public bool Elromex_SP;

            /// <summary>
            /// The argument order HD, U, UC, SP must match the column order of the table rows.
            /// Swapping two arguments in a row would move that feature to another edition without
            /// any error.
            /// </summary>
            public _FeatureMatrix(
                PixieFeatureenum f,
                bool HD,
                bool U,
                bool UC,
                bool SP )
            {
                feature = f;
                Elromex_HD = HD;
                Elromex_U = U;
                Elromex_UC = UC;
                Elromex_SP = SP;
            }
        }

        /// <summary>
        /// The lookups below stop at the Elromex_LastFeature row, so it must stay the last entry.
        /// The codec rows are read and then changed at run time: the array reference is readonly
        /// but its struct elements are not, so a codec licence found through the library is stored
        /// back into its row.
        /// </summary>
        private static readonly _FeatureMatrix[] OurFeatures = new _FeatureMatrix[]
{
new _FeatureMatrix(PixieFeatureenum.Pixie_Mpeg2Activated,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Pixie_Mpeg4Activated,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Pixie_H264Activated,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Pixie_IsMP3Activated,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Pixie_IsAC3Activated,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Pixie_IsDolby2Activated,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Pixie_IsDolby5Activated,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Pixie_IsAMRActivated,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.CaptureImport_Multifolder_source_capture_ability,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Document_editor_Slideshow_Editor,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Add_photos_only_photo_DVD,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Add_theme_of_multiple_templates,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Bluray_burning,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Bluray_PIP_stream,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Change_aspect_ratio,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Change_link_target,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Change_returns_,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Complex_program_chains,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Delete_link,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Drag_menu_to_menu,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Dragndrop_link_creation_in_Stitchboard,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Drop_menu_for_each_element,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Exchange_button_graphic_,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Expandcollapse,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Freeze_motion_thumbnails,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Group_visual_elements_as_one_button,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Linking_in_Stitchboard,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Lock_chapter_markers,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Loop_menu_count,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Mark_chapter_as_a_deleted_scene,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Media_Bucket,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Merge_media_buckets,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Motion_menus,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Motion_transitions_between_menus,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Motion_transitions_per_button,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Multiple_DVD_menus,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Photo_Bucket,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Popup_menu_in_stitchboard,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Stitchboard_view,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.DVD_Trim_button_thumbnail,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Export_Add_Source_button,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Export_Batch_Processing_,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Export_Export_ListEditing_an_export_list,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Export_Export_ListSpace_Estimation_Priority_,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Export_Export_ListTotal_Progress,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Export_Export_Listqueue_,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Export_Export_to_Disk__Bluray_Disc,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Export_Export_to_Image_Sequence_,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Export_Export_to_Mobile,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Export_Package_Project_Archive,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Export_Saving_a_Custom_Preset,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.General_Content_partnership_integrated_,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.General_Green_sheet,false,false,true,true),
new _FeatureMatrix(PixieFeatureenum.General_High_end_pack,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.General_Simplified_UI_design_with_second_skin,true,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Library_AddingManaging_Tags,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Library_Back_Up_Project_and_Used_Media,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Library_Back_Up_Project_and_Used_Media_duplicate,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Library_Collections,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Library_Copy_Paste_to_collection,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Library_Filtering_by_Date,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Library_Filtering_by_Tags,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Library_Property_View,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Library_Quick_Collections,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Library_Skimming_Picon,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_audio_Bypass,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Compress__Adjust_Settings,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Copying_Paste_Effects,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Disabling_Effects,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_DeEsser__Presets,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_DeEsser__Adjust_Settings,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_EQ__Adjust_Sweep,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Expand__Presets,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Expand__Adjust_Settings,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Selective_Brightness_Saturation,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Image_Zoom,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Jog_Shuttle_Wheel,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Markers,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Recipes,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Send_to_Pro_Tools,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Stabilize,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_audio_normalize,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Waveform__Frequency_Toggle,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Zoom_Slider,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Zoom_Viewer_Window,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Audio_Audio_noise_removal,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_Audio_Graphic_EQ,true,true,true,false),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_FX_AddingDeleting_Keyframes,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_FX_SoloComposite,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Media_Editor_FX_Speed_Curves_on_Keyframes,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Plugins_3rdParty_highvalue_plugins,false,false,true,true),
new _FeatureMatrix(PixieFeatureenum.Plugins_Allow_additional_plugins,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Plugins_Braveren_Pinnacle_Plugins_all,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Plugins_Highvalue_3rdparty_plugin_set__part_3_bundle,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Plugins_Scorefitter_12,false,false,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_6TracksOnly,true,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Timeline_12_Tracks,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_24_Tracks,false,false,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_unlimited_Tracks,false,false,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Alternate_editing_modes_accesed_via_ALT_key,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_AVCHD_editing,true,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Dynamic_Motion_Control,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_FX_Filter_Operations_CopyPaste_to_another_clip_on_timeline,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_FX_Filter_Operations_CopyPaste_to_Library,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_audio_keyframing_in_track,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Markers,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_2_stream_Multicam_,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Preview_window_Context_menu__Preview_Size,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_4_stream_Multicam,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Preview_window_Jog_wheel,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Timeline_in_Timeline,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Range_operations,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Selection_Operations_Select_after_Playline,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Allow_second_trim_point_on_a_track,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Source_Preview_InsertToTimelineSendToTimeline,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Source_Preview_MarkInMarkOut_handling,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Source_Preview_SaveRestore_last_MIMO_settings,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Source_Preview_VA_toggle_button,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Title_Safe_in_timeline_preview,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Tool_buttons_Create_Range,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Track_Copy,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Track_Delete,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Track_Insert_New,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Track_DD_Insert_New,false,false,false,false),
new _FeatureMatrix(PixieFeatureenum.Timeline_Track_Monitoring_toggles_,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Track_Move,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Track_Primary_track_selector,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Track_Protection,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Track_Track_FX,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Transition_Operations_CopyPaste_to_another_position,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Transition_Operations_CopyPaste_to_Library,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Transition_Operations_Edit_in_Media_Editor,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Audio_Audio_mixer_Keyframe_Levels,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Audio_Audio_mixer_Pan,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Audio_trackheader_audio_mixer_controls,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Audio_Selection_Disband_Audio_Tracks,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Audio_Surround_mixing_Dolby_5_1,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Timeline_Audio_Track_Track_Volume,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Add_motion_from_Lower_Library,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_IMG_scenes_to_be_dragndropped_as_background,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Animate_motions_picons_for_preview,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Copy_and_Paste_Looks_attributes,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Edit_motion_attributes,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Group_layers,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_More_than_8_layers_allowed,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Motion_timeline_,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Motion_Titles,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Move_group_in_time_taking_sub_layers_with_it,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Pan_scene_freely,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Paste_text_from_Windows_clipboard,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Title_3D_rotate,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Titler_Vector_shapes_w_editable_nodes,false,false,false,true),
new _FeatureMatrix(PixieFeatureenum.Titler_VideoPhoto_as_texture_in_text,false,true,true,true),
new _FeatureMatrix(PixieFeatureenum.Elromex_LastFeature,false, false, true, true)
};

        /// <summary>
        /// Answers whether feature f is available for the current SKU, and returns false while no
        /// SKU has been reported. Codec features go through a path that can ask the licence
        /// library. All other features come from the table only. Example: with _SKU 2 and f =
        /// Library_Collections, the row holds false,true,true,true, so the U column gives true.
        /// </summary>
        public bool IsFeatureEnabled(PixieFeatureenum f)
        {
            // i is the row index, bl holds the table answer for the current SKU and bp holds the
            // licence-library answer.
            int i = 0;
            bool bl = false;
            bool bp = false;

            if (PixieHandler._SKU == 0)
                return false;

            // This range test depends on the numeric order of the enum values. Only features whose
            // values fall between Mpeg2 and AMR take the codec path.
            if ((int)f >= (int)PixieFeatureenum.Pixie_Mpeg2Activated
                && (int)f <= (int)PixieFeatureenum.Pixie_IsAMRActivated)
            {
                // The codec rows come first in the table, so this search ends within the first
                // eight rows when f is present.
                i = 0;
                // Linear search for the row. If the feature is missing, i stays on the
                // Elromex_LastFeature row, and that row's flags are used instead.
                while (f != PixieHandler.OurFeatures[i].feature)
                {
                    if (PixieHandler.OurFeatures[i].feature == PixieFeatureenum.Elromex_LastFeature)
                        break;
                    i += 1;
                }
                // An SKU outside 1-4 matches no case and leaves bl false. For a non-trial, that
                // case goes on to the library check.
                switch (PixieHandler._SKU)
                {
                    case 1: bl = OurFeatures[i].Elromex_HD; break;
                    case 2: bl = OurFeatures[i].Elromex_U; break;
                    case 3: bl = OurFeatures[i].Elromex_UC; break;
                    case 4: bl = OurFeatures[i].Elromex_SP; break;
                }
                //trial always returns true
                if (PixieHandler._Trial > 0)
                    bl = true;
                else if (!bl) //check to see if we have license to use it
                {
                    // A licence object is created for each call that gets this far. Nothing is
                    // kept between calls except what is written back into the table below.
                    Braveren.Pixie.CPixie oPixieLic = new Braveren.Pixie.CPixie();

                    oPixieLic.PixieInit();
                    string sValue = "";
                    oPixieLic.GetProductID(ref sValue);
                    // The first pass calls the matching codec check with false. The same check is
                    // repeated with true only if the first pass fails. What the flag means is
                    // decided inside the library.
                    switch (f)
                    {
                        case PixieFeatureenum.Pixie_IsMP3Activated: bp = oPixieLic.IsFeatureMP3(false); break;
                        case PixieFeatureenum.Pixie_Mpeg2Activated: bp = oPixieLic.IsFeatureMPEG2(false); break;
                        case PixieFeatureenum.Pixie_Mpeg4Activated: bp = oPixieLic.IsFeatureMPEG4(false); break;
                        case PixieFeatureenum.Pixie_H264Activated: bp = oPixieLic.IsFeatureH264(false); break;
                        case PixieFeatureenum.Pixie_IsAC3Activated: bp = oPixieLic.IsFeatureAC3(false); break;
                        case PixieFeatureenum.Pixie_IsDolby2Activated: bp = oPixieLic.IsFeatureDolby2(false); break;
                        case PixieFeatureenum.Pixie_IsDolby5Activated: bp = oPixieLic.IsFeatureDolby51(false); break;
                        case PixieFeatureenum.Pixie_IsAMRActivated: bp = oPixieLic.IsFeatureAMR(false); break;
                    }

                    // bp is still false here when the first pass said no, so every codec feature
                    // gets one more chance with the flag set to true.
                    if (!bp)
                    {
                        switch (f)
                        {
                            case PixieFeatureenum.Pixie_IsMP3Activated: bp = oPixieLic.IsFeatureMP3(true); break;
                            case PixieFeatureenum.Pixie_Mpeg2Activated: bp = oPixieLic.IsFeatureMPEG2(true); break;
                            case PixieFeatureenum.Pixie_Mpeg4Activated: bp = oPixieLic.IsFeatureMPEG4(true); break;
                            case PixieFeatureenum.Pixie_H264Activated: bp = oPixieLic.IsFeatureH264(true); break;
                            case PixieFeatureenum.Pixie_IsAC3Activated: bp = oPixieLic.IsFeatureAC3(true); break;
                            case PixieFeatureenum.Pixie_IsDolby2Activated: bp = oPixieLic.IsFeatureDolby2(true); break;
                            case PixieFeatureenum.Pixie_IsDolby5Activated: bp = oPixieLic.IsFeatureDolby51(true); break;
                            case PixieFeatureenum.Pixie_IsAMRActivated: bp = oPixieLic.IsFeatureAMR(true); break;
                        }
                    }
                    // Released after both query passes and before the table update and the return.
                    oPixieLic.PixieFree();

                    // A positive answer is stored in the current SKU's column. Example: SKU 1 asks
                    // for Pixie_H264Activated. The row starts false, the library says true, and
                    // Elromex_HD becomes true. The next call reads true from the table and returns
                    // true without creating a licence object. A negative answer is not stored, so
                    // the library is asked again on each later call.
                    if (bp)
                    {
                        switch (PixieHandler._SKU)
                        {
                            case 1: OurFeatures[i].Elromex_HD = true; break;
                            case 2: OurFeatures[i].Elromex_U = true; break;
                            case 3: OurFeatures[i].Elromex_UC = true; break;
                            case 4: OurFeatures[i].Elromex_SP = true; break;
                        }
                    }
                    // This is the library's answer. It is reached only when the table said no and
                    // _Trial is not positive.
                    return bp;
                }
                // Reached when the caller is a trial or the table column was already true.
                return true;
            }

            // The do-while checks row 0 before testing the stop condition, and it stops before
            // reaching the Elromex_LastFeature row. That sentinel row is therefore never matched
            // here. A feature that is not in the table, or an SKU outside 1-4, gives false.
            i = 0;
            do
            {
                // Rows are scanned in order and the first match wins, so a feature listed twice
                // would always answer from its earlier row.
                if (f == PixieHandler.OurFeatures[i].feature)
                {
                    switch (PixieHandler._SKU)
                    {
                        case 1: return OurFeatures[i].Elromex_HD;
                        case 2: return OurFeatures[i].Elromex_U;
                        case 3: return OurFeatures[i].Elromex_UC;
                        case 4: return OurFeatures[i].Elromex_SP;
                    }
                }
                i += 1;
            } while (PixieHandler.OurFeatures[i].feature != PixieFeatureenum.Elromex_LastFeature);
            return false;
        }

        /// <summary>
        /// Hands out _SKU even when it is 0, so the caller always gets the raw value plus a flag
        /// saying whether it is nonzero. A negative value also returns true.
        /// </summary>
        public bool GetSKU(
            out int isku )
        {
            isku = PixieHandler._SKU;
            if (PixieHandler._SKU == 0)
                return false;

            return true;
        }

        public bool GetTrialDays(
            out string sDays)
        {
            // Only exactly 1 counts as a trial here. Any other value, such as 2, takes the path
            // below.
            if (PixieHandler._Trial == 1)
            {
                // The period becomes decimal text. Example: _TrialPeriod 30 gives "30" and true.
                sDays = string.Format("{0}", PixieHandler._TrialPeriod);
                return true;
            }
            // Outside a trial the out value is "0" and the result is false, whatever _TrialPeriod
            // holds.
            sDays = string.Format("{0}", 0);
            return false;
        }

        /// <summary>
        /// Always hands back the stored text. The result is true only when that text equals
        /// "expired" exactly: the == operator on strings compares them ordinally and is
        /// case-sensitive, so "Expired" gives false.
        /// </summary>
        public bool GetBetaPeriod(
            out string sDate )
        {
            sDate = PixieHandler._BetaPeriod;
            if (PixieHandler._BetaPeriod == "expired")
                return true;

            return false;
        }
    }
}
