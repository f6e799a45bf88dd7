/*
 * Defines the shared enumerations for Pixie license reports and for a few small dialog options.
 * IPixieHandler.Report takes a PixieType and returns a PixieModalResponse once the dialog closes.
 * GetPixieSKUCode gives back a PixieSKUCode, and IsFeatureEnabled takes one PixieFeatureenum
 * member to check against the active license. OutStandard names a video output standard, and the
 * two ViewDlgWindow enums say which buttons a dialog shows and which one is its default. Most of
 * these enums take implicit values counting up from zero, so the order of their members fixes each
 * number.
 */
using System;

namespace Braveren.NGStudio.ElromexTools
{
	/// <summary>
	/// Type of Pixie report.
	/// </summary>
	public enum PixieType
	{
		/// <summary>
		/// Product Version
		/// </summary>
		Product,
		/// <summary>
		/// Feature Removed
		/// </summary>
		Feature,
		/// <summary>
		/// Incorrect License
		/// </summary>
		SKU,
		/// <summary>
		/// Trial License Expired
		/// </summary>
		Trial,
		/// <summary>
		/// Trial Period Expired
		/// </summary>
		TrialPeriod,
		/// <summary>
		/// Beta Period Expired
		/// </summary>
		BetaPeriod
	};
	/// <summary>
	/// Returned by IPixieHandler.Report after the dialog closes. None is 0, so a field of this type
	/// that was never assigned reads as None and not as any answer from the user.
	/// </summary>
	public enum PixieModalResponse
	{
		None,
		OK,
		Yes,
		No,
		Cancel
	}
	/// <summary>
	/// The active license kind as given by GetPixieSKUCode. Values run from 0 to 6 in declaration
	/// order, with None at 0. The trial licenses are members of their own, not a flag added to the
	/// full ones.
	/// </summary>
	public enum PixieSKUCode
	{
		None,
		HD,
		Ultimate,
		UltimateCollection,
		HighEnd,
		UltimateTrial,
		HighEndTrial
	}

	/// <summary>
	/// None is 0, so a field of this type holds None until it is set; PAL is 1 and NTSC is 2.
	/// </summary>
	public enum OutStandard
	{
		None,
		PAL,
		NTSC
	}

	/// <summary>
	/// The values are bit flags. OkCancel is 3, which equals Ok | Cancel (1 | 2), so a test such as
	/// HasFlag(Ok) is true for both Ok and OkCancel.
	/// </summary>
	[Flags]
	public enum ViewDlgWindowButtons
	{
		Ok = 1,
		Cancel = 2,
		OkCancel = 3
	}

	/// <summary>
	/// Each member is a single bit and no member is 0, so default(ViewDlgWindowDefaultButton) names
	/// no button and prints as 0.
	/// </summary>
	[Flags]
	public enum ViewDlgWindowDefaultButton
	{
		Ok = 1,
		Cancel = 2
	}

	/// <summary>
	/// The features checked by IsFeatureEnabled. Members are numbered implicitly from 0 in
	/// declaration order. Inserting, removing or reordering one shifts the value of every member
	/// after it, which matters wherever these values are stored or passed as integers.
	/// </summary>
	public enum PixieFeatureenum
	{
		Pixie_Mpeg2Activated,
		Pixie_Mpeg4Activated,
		Pixie_H264Activated,
		Pixie_IsMP3Activated,
		Pixie_IsAC3Activated,
		Pixie_IsDolby2Activated,
		Pixie_IsDolby5Activated,
		Pixie_IsAMRActivated,
		CaptureImport_Multifolder_source_capture_ability,
		Document_editor_Slideshow_Editor,
		DVD_Add_photos_only_photo_DVD,
		DVD_Add_theme_of_multiple_templates,
		DVD_Bluray_burning,
		DVD_Bluray_PIP_stream,
		DVD_Change_aspect_ratio,
		DVD_Change_link_target,
		DVD_Change_returns_,
		DVD_Complex_program_chains,
		DVD_Delete_link,
		DVD_Drag_menu_to_menu,
		DVD_Dragndrop_link_creation_in_Stitchboard,
		DVD_Drop_menu_for_each_element,
		DVD_Exchange_button_graphic_,
		DVD_Expandcollapse,
		DVD_Freeze_motion_thumbnails,
		DVD_Group_visual_elements_as_one_button,
		DVD_Linking_in_Stitchboard,
		DVD_Lock_chapter_markers,
		DVD_Loop_menu_count,
		DVD_Mark_chapter_as_a_deleted_scene,
		DVD_Media_Bucket,
		DVD_Merge_media_buckets,
		DVD_Motion_menus,
		DVD_Motion_transitions_between_menus,
		DVD_Motion_transitions_per_button,
		DVD_Multiple_DVD_menus,
		DVD_Photo_Bucket,
		DVD_Popup_menu_in_stitchboard,
		DVD_Stitchboard_view,
		DVD_Trim_button_thumbnail,
		Export_Add_Source_button,
		Export_Batch_Processing_,
		Export_Export_ListEditing_an_export_list,
		Export_Export_ListSpace_Estimation_Priority_,
		Export_Export_ListTotal_Progress,
		Export_Export_Listqueue_,
		Export_Export_to_Disk__Bluray_Disc,
		Export_Export_to_Image_Sequence_,
		Export_Export_to_Mobile,
		Export_Package_Project_Archive,
		Export_Saving_a_Custom_Preset,
		General_Content_partnership_integrated_,
		General_Green_sheet,
		General_High_end_pack,
		General_Simplified_UI_design_with_second_skin,
		Library_AddingManaging_Tags,
		Library_Back_Up_Project_and_Used_Media,
		Library_Back_Up_Project_and_Used_Media_duplicate,
		Library_Collections,
		Library_Copy_Paste_to_collection,
		Library_Filtering_by_Date,
		Library_Filtering_by_Tags,
		Library_Property_View,
		Library_Quick_Collections,
		Library_Skimming_Picon,
		Media_Editor_audio_Bypass,
		Media_Editor_Compress__Adjust_Settings,
		Media_Editor_Copying_Paste_Effects,
		Media_Editor_Disabling_Effects,
		Media_Editor_DeEsser__Presets,
		Media_Editor_DeEsser__Adjust_Settings,
		Media_Editor_EQ__Adjust_Sweep,
		Media_Editor_Expand__Presets,
		Media_Editor_Expand__Adjust_Settings,
		Media_Editor_Selective_Brightness_Saturation,
		Media_Editor_Image_Zoom,
		Media_Editor_Jog_Shuttle_Wheel,
		Media_Editor_Markers,
		Media_Editor_Recipes,
		Media_Editor_Send_to_Pro_Tools,
		Media_Editor_Stabilize,
		Media_Editor_audio_normalize,
		Media_Editor_Waveform__Frequency_Toggle,
		Media_Editor_Zoom_Slider,
		Media_Editor_Zoom_Viewer_Window,
		Media_Editor_Audio_Audio_noise_removal,
		Media_Editor_Audio_Graphic_EQ,
		Media_Editor_FX_AddingDeleting_Keyframes,
		Media_Editor_FX_SoloComposite,
		Media_Editor_FX_Speed_Curves_on_Keyframes,
		Plugins_3rdParty_highvalue_plugins,
		Plugins_Allow_additional_plugins,
		Plugins_Braveren_Pinnacle_Plugins_all,
		Plugins_Highvalue_3rdparty_plugin_set__part_3_bundle,
		Plugins_Scorefitter_12,
		/// <summary>
		/// Each track-count tier is its own feature member, not a numeric limit.
		/// </summary>
		Timeline_6TracksOnly,
		Timeline_12_Tracks,
		Timeline_24_Tracks,
		Timeline_unlimited_Tracks,
		Timeline_Alternate_editing_modes_accesed_via_ALT_key,
		Timeline_AVCHD_editing,
		Timeline_Dynamic_Motion_Control,
		Timeline_FX_Filter_Operations_CopyPaste_to_another_clip_on_timeline,
		Timeline_FX_Filter_Operations_CopyPaste_to_Library,
		Timeline_audio_keyframing_in_track,
		Timeline_Markers,
		Timeline_2_stream_Multicam_,
		Timeline_Preview_window_Context_menu__Preview_Size,
		Timeline_4_stream_Multicam,
		Timeline_Preview_window_Jog_wheel,
		Timeline_Timeline_in_Timeline,
		Timeline_Range_operations,
		Timeline_Selection_Operations_Select_after_Playline,
		Timeline_Allow_second_trim_point_on_a_track,
		Timeline_Source_Preview_InsertToTimelineSendToTimeline,
		Timeline_Source_Preview_MarkInMarkOut_handling,
		Timeline_Source_Preview_SaveRestore_last_MIMO_settings,
		Timeline_Source_Preview_VA_toggle_button,
		Timeline_Title_Safe_in_timeline_preview,
		Timeline_Tool_buttons_Create_Range,
		Timeline_Track_Copy,
		Timeline_Track_Delete,
		Timeline_Track_Insert_New,
		Timeline_Track_DD_Insert_New,
		Timeline_Track_Monitoring_toggles_,
		Timeline_Track_Move,
		Timeline_Track_Primary_track_selector,
		Timeline_Track_Protection,
		Timeline_Track_Track_FX,
		Timeline_Transition_Operations_CopyPaste_to_another_position,
		Timeline_Transition_Operations_CopyPaste_to_Library,
		Timeline_Transition_Operations_Edit_in_Media_Editor,
		Timeline_Audio_Audio_mixer_Keyframe_Levels,
		Timeline_Audio_Audio_mixer_Pan,
		Timeline_Audio_trackheader_audio_mixer_controls,
		Timeline_Audio_Selection_Disband_Audio_Tracks,
		Timeline_Audio_Surround_mixing_Dolby_5_1,
		Timeline_Audio_Track_Track_Volume,
		Titler_Add_motion_from_Lower_Library,
		Titler_IMG_scenes_to_be_dragndropped_as_background,
		Titler_Animate_motions_picons_for_preview,
		Titler_Copy_and_Paste_Looks_attributes,
		Titler_Edit_motion_attributes,
		Titler_Group_layers,
		Titler_More_than_8_layers_allowed,
		Titler_Motion_timeline_,
		Titler_Motion_Titles,
		Titler_Move_group_in_time_taking_sub_layers_with_it,
		Titler_Pan_scene_freely,
		Titler_Paste_text_from_Windows_clipboard,
		Titler_Title_3D_rotate,
		Titler_Vector_shapes_w_editable_nodes,
		Titler_VideoPhoto_as_texture_in_text,
		/// <summary>
		/// This is the last member, so its value equals the number of features declared before it:
		/// 153, counting Pixie_Mpeg2Activated as 0. Any member placed after it would fall outside
		/// that count.
		/// </summary>
		Elromex_LastFeature
	}

}
