namespace Mimeno.Product.Mobile.Core.Droid {
    /// <summary>
    ///  Container for all resource ids
    /// </summary>
    public partial class Resource {
        public partial class String {
            
            // aapt resource value: 2131886091
            public const int abc_action_bar_home_description = 2131886091;
            
            // aapt resource value: 2131886092
            public const int abc_action_bar_up_description = 2131886092;
            
            // aapt resource value: 2131886093
            public const int abc_action_menu_overflow_description = 2131886093;
            
            // aapt resource value: 2131886094
            public const int abc_action_mode_done = 2131886094;
            
            // aapt resource value: 2131886096
            public const int abc_activitychooserview_choose_application = 2131886096;
            
            // aapt resource value: 2131886095
            public const int abc_activity_chooser_view_see_all = 2131886095;
            
            // aapt resource value: 2131886097
            public const int abc_capital_off = 2131886097;
            
            // aapt resource value: 2131886098
            public const int abc_capital_on = 2131886098;
            
            // aapt resource value: 2131886099
            public const int abc_menu_alt_shortcut_label = 2131886099;
            
            // aapt resource value: 2131886100
            public const int abc_menu_ctrl_shortcut_label = 2131886100;
            
            // aapt resource value: 2131886101
            public const int abc_menu_delete_shortcut_label = 2131886101;
            
            // aapt resource value: 2131886102
            public const int abc_menu_enter_shortcut_label = 2131886102;
            
            // aapt resource value: 2131886103
            public const int abc_menu_function_shortcut_label = 2131886103;
            
            // aapt resource value: 2131886104
            public const int abc_menu_meta_shortcut_label = 2131886104;
            
            // aapt resource value: 2131886105
            public const int abc_menu_shift_shortcut_label = 2131886105;
            
            // aapt resource value: 2131886106
            public const int abc_menu_space_shortcut_label = 2131886106;
            
            // aapt resource value: 2131886107
            public const int abc_menu_sym_shortcut_label = 2131886107;
            
            // aapt resource value: 2131886108
            public const int abc_prepend_shortcut_label = 2131886108;
            
            // aapt resource value: 2131886110
            public const int abc_searchview_description_clear = 2131886110;
            
            // aapt resource value: 2131886111
            public const int abc_searchview_description_query = 2131886111;
            
            // aapt resource value: 2131886112
            public const int abc_searchview_description_search = 2131886112;
            
            // aapt resource value: 2131886113
            public const int abc_searchview_description_submit = 2131886113;
            
            // aapt resource value: 2131886114
            public const int abc_searchview_description_voice = 2131886114;
            
            // aapt resource value: 2131886109
            public const int abc_search_hint = 2131886109;
            
            // aapt resource value: 2131886115
            public const int abc_shareactionprovider_share_with = 2131886115;
            
            // aapt resource value: 2131886116
            public const int abc_shareactionprovider_share_with_application = 2131886116;
            
            // aapt resource value: 2131886117
            public const int abc_toolbar_collapse_description = 2131886117;
            
            // aapt resource value: 2131886118
            public const int androidx_startup = 2131886118;
            
            // aapt resource value: 2131886120
            public const int appbar_scrolling_view_behavior = 2131886120;
            
            // aapt resource value: 2131886080
            public const int ApplicationName = 2131886080;
            
            // aapt resource value: 2131886119
            public const int app_name = 2131886119;
            
            // aapt resource value: 2131886122
            public const int bottomsheet_action_collapse = 2131886122;
            
            // aapt resource value: 2131886123
            public const int bottomsheet_action_expand = 2131886123;
            
            // aapt resource value: 2131886124
            public const int bottomsheet_action_expand_halfway = 2131886124;
            
            // aapt resource value: 2131886125
            public const int bottomsheet_drag_handle_clicked = 2131886125;
            
            // aapt resource value: 2131886126
            public const int bottomsheet_drag_handle_content_description = 2131886126;
            
            // aapt resource value: 2131886121
            public const int bottom_sheet_behavior = 2131886121;
            
            // aapt resource value: 2131886127
            public const int character_counter_content_description = 2131886127;
            
            // aapt resource value: 2131886128
            public const int character_counter_overflowed_content_description = 2131886128;
            
            // aapt resource value: 2131886129
            public const int character_counter_pattern = 2131886129;
            
            // aapt resource value: 2131886130
            public const int clear_text_end_icon_content_description = 2131886130;
            
            // aapt resource value: 2131886131
            public const int close_drawer = 2131886131;
            
            // aapt resource value: 2131886132
            public const int close_sheet = 2131886132;
            
            // aapt resource value: 2131886134
            public const int common_google_play_services_enable_button = 2131886134;
            
            // aapt resource value: 2131886135
            public const int common_google_play_services_enable_text = 2131886135;
            
            // aapt resource value: 2131886136
            public const int common_google_play_services_enable_title = 2131886136;
            
            // aapt resource value: 2131886137
            public const int common_google_play_services_install_button = 2131886137;
            
            // aapt resource value: 2131886138
            public const int common_google_play_services_install_text = 2131886138;
            
            // aapt resource value: 2131886139
            public const int common_google_play_services_install_title = 2131886139;
            
            // aapt resource value: 2131886140
            public const int common_google_play_services_notification_channel_name = 2131886140;
            
            // aapt resource value: 2131886141
            public const int common_google_play_services_notification_ticker = 2131886141;
            
            // aapt resource value: 2131886142
            public const int common_google_play_services_unknown_issue = 2131886142;
            
            // aapt resource value: 2131886143
            public const int common_google_play_services_unsupported_text = 2131886143;
            
            // aapt resource value: 2131886144
            public const int common_google_play_services_update_button = 2131886144;
            
            // aapt resource value: 2131886145
            public const int common_google_play_services_update_text = 2131886145;
            
            // aapt resource value: 2131886146
            public const int common_google_play_services_update_title = 2131886146;
            
            // aapt resource value: 2131886147
            public const int common_google_play_services_updating_text = 2131886147;
            
            // aapt resource value: 2131886148
            public const int common_google_play_services_wear_update_text = 2131886148;
            
            // aapt resource value: 2131886149
            public const int common_open_on_phone = 2131886149;
            
            // aapt resource value: 2131886150
            public const int common_signin_button_text = 2131886150;
            
            // aapt resource value: 2131886151
            public const int common_signin_button_text_long = 2131886151;
            
            // aapt resource value: 2131886133
            public const int com_crashlytics_android_build_id = 2131886133;
            
            // aapt resource value: 2131886152
            public const int confirm_device_credential_password = 2131886152;
            
            // aapt resource value: 2131886153
            public const int copy = 2131886153;
            
            // aapt resource value: 2131886154
            public const int copy_toast_msg = 2131886154;
            
            // aapt resource value: 2131886155
            public const int default_error_message = 2131886155;
            
            // aapt resource value: 2131886156
            public const int default_error_msg = 2131886156;
            
            // aapt resource value: 2131886157
            public const int default_popup_window_title = 2131886157;
            
            // aapt resource value: 2131886158
            public const int default_web_client_id = 2131886158;
            
            // aapt resource value: 2131886159
            public const int dropdown_menu = 2131886159;
            
            // aapt resource value: 2131886160
            public const int error_a11y_label = 2131886160;
            
            // aapt resource value: 2131886161
            public const int error_icon_content_description = 2131886161;
            
            // aapt resource value: 2131886162
            public const int expand_button_title = 2131886162;
            
            // aapt resource value: 2131886163
            public const int exposed_dropdown_menu_content_description = 2131886163;
            
            // aapt resource value: 2131886164
            public const int fab_transformation_scrim_behavior = 2131886164;
            
            // aapt resource value: 2131886165
            public const int fab_transformation_sheet_behavior = 2131886165;
            
            // aapt resource value: 2131886166
            public const int fallback_menu_item_copy_link = 2131886166;
            
            // aapt resource value: 2131886167
            public const int fallback_menu_item_open_in_browser = 2131886167;
            
            // aapt resource value: 2131886168
            public const int fallback_menu_item_share_link = 2131886168;
            
            // aapt resource value: 2131886169
            public const int fcm_fallback_notification_channel_label = 2131886169;
            
            // aapt resource value: 2131886170
            public const int fingerprint_dialog_touch_sensor = 2131886170;
            
            // aapt resource value: 2131886171
            public const int fingerprint_error_hw_not_available = 2131886171;
            
            // aapt resource value: 2131886172
            public const int fingerprint_error_hw_not_present = 2131886172;
            
            // aapt resource value: 2131886173
            public const int fingerprint_error_lockout = 2131886173;
            
            // aapt resource value: 2131886174
            public const int fingerprint_error_no_fingerprints = 2131886174;
            
            // aapt resource value: 2131886175
            public const int fingerprint_error_user_canceled = 2131886175;
            
            // aapt resource value: 2131886176
            public const int fingerprint_not_recognized = 2131886176;
            
            // aapt resource value: 2131886177
            public const int firebase_database_url = 2131886177;
            
            // aapt resource value: 2131886178
            public const int gcm_defaultSenderId = 2131886178;
            
            // aapt resource value: 2131886179
            public const int generic_error_no_device_credential = 2131886179;
            
            // aapt resource value: 2131886180
            public const int generic_error_no_keyguard = 2131886180;
            
            // aapt resource value: 2131886181
            public const int generic_error_user_canceled = 2131886181;
            
            // aapt resource value: 2131886182
            public const int google_api_key = 2131886182;
            
            // aapt resource value: 2131886183
            public const int google_app_id = 2131886183;
            
            // aapt resource value: 2131886184
            public const int google_crash_reporting_api_key = 2131886184;
            
            // aapt resource value: 2131886185
            public const int google_storage_bucket = 2131886185;
            
            // aapt resource value: 2131886081
            public const int Hello = 2131886081;
            
            // aapt resource value: 2131886186
            public const int hide_bottom_view_on_scroll_behavior = 2131886186;
            
            // aapt resource value: 2131886187
            public const int icon_content_description = 2131886187;
            
            // aapt resource value: 2131886189
            public const int indeterminate = 2131886189;
            
            // aapt resource value: 2131886190
            public const int intercom_access_background_location_message = 2131886190;
            
            // aapt resource value: 2131886191
            public const int intercom_access_background_location_title = 2131886191;
            
            // aapt resource value: 2131886192
            public const int intercom_access_photos = 2131886192;
            
            // aapt resource value: 2131886193
            public const int intercom_active_15m_ago = 2131886193;
            
            // aapt resource value: 2131886194
            public const int intercom_active_day_ago = 2131886194;
            
            // aapt resource value: 2131886195
            public const int intercom_active_hour_ago = 2131886195;
            
            // aapt resource value: 2131886196
            public const int intercom_active_minute_ago = 2131886196;
            
            // aapt resource value: 2131886197
            public const int intercom_active_state = 2131886197;
            
            // aapt resource value: 2131886198
            public const int intercom_active_week_ago = 2131886198;
            
            // aapt resource value: 2131886199
            public const int intercom_allow_access = 2131886199;
            
            // aapt resource value: 2131886200
            public const int intercom_allow_storage_access = 2131886200;
            
            // aapt resource value: 2131886201
            public const int intercom_also_in_this_conversation = 2131886201;
            
            // aapt resource value: 2131886202
            public const int intercom_android_activated_message = 2131886202;
            
            // aapt resource value: 2131886203
            public const int intercom_app_settings = 2131886203;
            
            // aapt resource value: 2131886204
            public const int intercom_article_load_error = 2131886204;
            
            // aapt resource value: 2131886205
            public const int intercom_article_question = 2131886205;
            
            // aapt resource value: 2131886206
            public const int intercom_article_response = 2131886206;
            
            // aapt resource value: 2131886207
            public const int intercom_article_search_hint_text = 2131886207;
            
            // aapt resource value: 2131886209
            public const int intercom_asked_about = 2131886209;
            
            // aapt resource value: 2131886208
            public const int intercom_ask_a_question = 2131886208;
            
            // aapt resource value: 2131886210
            public const int intercom_attribute_collector_negative = 2131886210;
            
            // aapt resource value: 2131886211
            public const int intercom_attribute_collector_positive = 2131886211;
            
            // aapt resource value: 2131886212
            public const int intercom_away_state = 2131886212;
            
            // aapt resource value: 2131886213
            public const int intercom_bot = 2131886213;
            
            // aapt resource value: 2131886214
            public const int intercom_bot_expectation_text = 2131886214;
            
            // aapt resource value: 2131886215
            public const int intercom_browse_all_help_topics = 2131886215;
            
            // aapt resource value: 2131886216
            public const int intercom_browse_collections = 2131886216;
            
            // aapt resource value: 2131886217
            public const int intercom_cancel = 2131886217;
            
            // aapt resource value: 2131886218
            public const int intercom_choose_one = 2131886218;
            
            // aapt resource value: 2131886219
            public const int intercom_choose_the_date = 2131886219;
            
            // aapt resource value: 2131886220
            public const int intercom_clear = 2131886220;
            
            // aapt resource value: 2131886221
            public const int intercom_close = 2131886221;
            
            // aapt resource value: 2131886222
            public const int intercom_composer_send = 2131886222;
            
            // aapt resource value: 2131886223
            public const int intercom_composer_send_button_content_description = 2131886223;
            
            // aapt resource value: 2131886224
            public const int intercom_composer_tap_to_send = 2131886224;
            
            // aapt resource value: 2131886225
            public const int intercom_congratulations = 2131886225;
            
            // aapt resource value: 2131886226
            public const int intercom_connected = 2131886226;
            
            // aapt resource value: 2131886227
            public const int intercom_continue_the_conversation = 2131886227;
            
            // aapt resource value: 2131886231
            public const int intercom_conversations = 2131886231;
            
            // aapt resource value: 2131886232
            public const int intercom_conversations_with_app = 2131886232;
            
            // aapt resource value: 2131886228
            public const int intercom_conversation_card_office_hours_header = 2131886228;
            
            // aapt resource value: 2131886229
            public const int intercom_conversation_card_reply_time_header = 2131886229;
            
            // aapt resource value: 2131886230
            public const int intercom_conversation_has_ended = 2131886230;
            
            // aapt resource value: 2131886233
            public const int intercom_copied_to_clipboard = 2131886233;
            
            // aapt resource value: 2131886234
            public const int intercom_couldnt_complete_action = 2131886234;
            
            // aapt resource value: 2131886235
            public const int intercom_couldnt_load_apps = 2131886235;
            
            // aapt resource value: 2131886236
            public const int intercom_couldnt_load_content = 2131886236;
            
            // aapt resource value: 2131886237
            public const int intercom_couldnt_load_messenger = 2131886237;
            
            // aapt resource value: 2131886238
            public const int intercom_delivered = 2131886238;
            
            // aapt resource value: 2131886239
            public const int intercom_disappointed_face_emoji = 2131886239;
            
            // aapt resource value: 2131886240
            public const int intercom_dismiss = 2131886240;
            
            // aapt resource value: 2131886241
            public const int intercom_empty_conversations = 2131886241;
            
            // aapt resource value: 2131886242
            public const int intercom_error_loading_conversation = 2131886242;
            
            // aapt resource value: 2131886243
            public const int intercom_expected_response_delay_10800 = 2131886243;
            
            // aapt resource value: 2131886244
            public const int intercom_expected_response_delay_1200 = 2131886244;
            
            // aapt resource value: 2131886245
            public const int intercom_expected_response_delay_14400 = 2131886245;
            
            // aapt resource value: 2131886246
            public const int intercom_expected_response_delay_172800 = 2131886246;
            
            // aapt resource value: 2131886247
            public const int intercom_expected_response_delay_1800 = 2131886247;
            
            // aapt resource value: 2131886248
            public const int intercom_expected_response_delay_18000 = 2131886248;
            
            // aapt resource value: 2131886249
            public const int intercom_expected_response_delay_21600 = 2131886249;
            
            // aapt resource value: 2131886250
            public const int intercom_expected_response_delay_300 = 2131886250;
            
            // aapt resource value: 2131886251
            public const int intercom_expected_response_delay_3600 = 2131886251;
            
            // aapt resource value: 2131886252
            public const int intercom_expected_response_delay_600 = 2131886252;
            
            // aapt resource value: 2131886253
            public const int intercom_expected_response_delay_604800 = 2131886253;
            
            // aapt resource value: 2131886254
            public const int intercom_expected_response_delay_7200 = 2131886254;
            
            // aapt resource value: 2131886255
            public const int intercom_expected_response_delay_86400 = 2131886255;
            
            // aapt resource value: 2131886256
            public const int intercom_facebook_like = 2131886256;
            
            // aapt resource value: 2131886257
            public const int intercom_failed_delivery = 2131886257;
            
            // aapt resource value: 2131886258
            public const int intercom_failed_to_load_conversation = 2131886258;
            
            // aapt resource value: 2131886259
            public const int intercom_failed_to_send = 2131886259;
            
            // aapt resource value: 2131886260
            public const int intercom_file_access_failed = 2131886260;
            
            // aapt resource value: 2131886261
            public const int intercom_file_too_big = 2131886261;
            
            // aapt resource value: 2131886262
            public const int intercom_gcm_sender_id = 2131886262;
            
            // aapt resource value: 2131886263
            public const int intercom_get_help = 2131886263;
            
            // aapt resource value: 2131886265
            public const int intercom_gifs_load_error = 2131886265;
            
            // aapt resource value: 2131886264
            public const int intercom_gif_attribution = 2131886264;
            
            // aapt resource value: 2131886266
            public const int intercom_give_it_another_try = 2131886266;
            
            // aapt resource value: 2131886267
            public const int intercom_go_to_device_settings = 2131886267;
            
            // aapt resource value: 2131886268
            public const int intercom_grinning_face_with_big_eyes_emoji = 2131886268;
            
            // aapt resource value: 2131886269
            public const int intercom_help_center = 2131886269;
            
            // aapt resource value: 2131886270
            public const int intercom_how_can_we_help = 2131886270;
            
            // aapt resource value: 2131886271
            public const int intercom_image_attached = 2131886271;
            
            // aapt resource value: 2131886272
            public const int intercom_inbox_error_state_title = 2131886272;
            
            // aapt resource value: 2131886273
            public const int intercom_loading = 2131886273;
            
            // aapt resource value: 2131886274
            public const int intercom_message_failed_try_again = 2131886274;
            
            // aapt resource value: 2131886275
            public const int intercom_message_seen = 2131886275;
            
            // aapt resource value: 2131886276
            public const int intercom_message_state_sending = 2131886276;
            
            // aapt resource value: 2131886277
            public const int intercom_message_unseen = 2131886277;
            
            // aapt resource value: 2131886278
            public const int intercom_name_and_1_other = 2131886278;
            
            // aapt resource value: 2131886279
            public const int intercom_name_and_x_others = 2131886279;
            
            // aapt resource value: 2131886280
            public const int intercom_navigation_back = 2131886280;
            
            // aapt resource value: 2131886281
            public const int intercom_neutral_face_emoji = 2131886281;
            
            // aapt resource value: 2131886282
            public const int intercom_new_conversation = 2131886282;
            
            // aapt resource value: 2131886283
            public const int intercom_new_message = 2131886283;
            
            // aapt resource value: 2131886284
            public const int intercom_new_messages = 2131886284;
            
            // aapt resource value: 2131886285
            public const int intercom_new_notifications = 2131886285;
            
            // aapt resource value: 2131886296
            public const int intercom_nothing_to_see_here_yet = 2131886296;
            
            // aapt resource value: 2131886297
            public const int intercom_notification_channel_actions_description = 2131886297;
            
            // aapt resource value: 2131886298
            public const int intercom_notification_channel_actions_title = 2131886298;
            
            // aapt resource value: 2131886299
            public const int intercom_notification_channel_chat_replies_description = 2131886299;
            
            // aapt resource value: 2131886300
            public const int intercom_notification_channel_chat_replies_title = 2131886300;
            
            // aapt resource value: 2131886301
            public const int intercom_notification_channel_new_chats_description = 2131886301;
            
            // aapt resource value: 2131886302
            public const int intercom_notification_channel_new_chats_title = 2131886302;
            
            // aapt resource value: 2131886295
            public const int intercom_not_now = 2131886295;
            
            // aapt resource value: 2131886286
            public const int intercom_no_articles_to_display = 2131886286;
            
            // aapt resource value: 2131886287
            public const int intercom_no_conversations = 2131886287;
            
            // aapt resource value: 2131886288
            public const int intercom_no_gifs_found = 2131886288;
            
            // aapt resource value: 2131886289
            public const int intercom_no_gifs_matching_query = 2131886289;
            
            // aapt resource value: 2131886290
            public const int intercom_no_messages_from_the_team = 2131886290;
            
            // aapt resource value: 2131886291
            public const int intercom_no_network_connection = 2131886291;
            
            // aapt resource value: 2131886292
            public const int intercom_no_photos = 2131886292;
            
            // aapt resource value: 2131886293
            public const int intercom_no_photos_on_device = 2131886293;
            
            // aapt resource value: 2131886294
            public const int intercom_no_results_for_searchterm = 2131886294;
            
            // aapt resource value: 2131886303
            public const int intercom_number_is_incorrect = 2131886303;
            
            // aapt resource value: 2131886304
            public const int intercom_one_new_message = 2131886304;
            
            // aapt resource value: 2131886305
            public const int intercom_page_not_found = 2131886305;
            
            // aapt resource value: 2131886306
            public const int intercom_permission_denied = 2131886306;
            
            // aapt resource value: 2131886307
            public const int intercom_photo_access_denied = 2131886307;
            
            // aapt resource value: 2131886308
            public const int intercom_plus_x_more = 2131886308;
            
            // aapt resource value: 2131886309
            public const int intercom_profile_location = 2131886309;
            
            // aapt resource value: 2131886310
            public const int intercom_rate_your_conversation = 2131886310;
            
            // aapt resource value: 2131886311
            public const int intercom_reload = 2131886311;
            
            // aapt resource value: 2131886312
            public const int intercom_reply = 2131886312;
            
            // aapt resource value: 2131886313
            public const int intercom_reply_from_admin = 2131886313;
            
            // aapt resource value: 2131886314
            public const int intercom_reply_to_conversation = 2131886314;
            
            // aapt resource value: 2131886315
            public const int intercom_retry = 2131886315;
            
            // aapt resource value: 2131886316
            public const int intercom_search_browse_empty_state_text = 2131886316;
            
            // aapt resource value: 2131886317
            public const int intercom_search_for_help = 2131886317;
            
            // aapt resource value: 2131886318
            public const int intercom_search_gif = 2131886318;
            
            // aapt resource value: 2131886319
            public const int intercom_search_help_articles = 2131886319;
            
            // aapt resource value: 2131886320
            public const int intercom_see_all = 2131886320;
            
            // aapt resource value: 2131886321
            public const int intercom_see_all_conversations = 2131886321;
            
            // aapt resource value: 2131886322
            public const int intercom_see_past_conversations = 2131886322;
            
            // aapt resource value: 2131886323
            public const int intercom_see_previous_conversations = 2131886323;
            
            // aapt resource value: 2131886324
            public const int intercom_send = 2131886324;
            
            // aapt resource value: 2131886325
            public const int intercom_send_us_a_message = 2131886325;
            
            // aapt resource value: 2131886327
            public const int intercom_something_went_wrong_try_again = 2131886327;
            
            // aapt resource value: 2131886326
            public const int intercom_some_things_failed_to_load = 2131886326;
            
            // aapt resource value: 2131886329
            public const int intercom_start_another_conversation = 2131886329;
            
            // aapt resource value: 2131886328
            public const int intercom_start_a_conversation = 2131886328;
            
            // aapt resource value: 2131886330
            public const int intercom_start_conversation = 2131886330;
            
            // aapt resource value: 2131886331
            public const int intercom_storage_access_request = 2131886331;
            
            // aapt resource value: 2131886332
            public const int intercom_string_is_incorrect = 2131886332;
            
            // aapt resource value: 2131886333
            public const int intercom_submit = 2131886333;
            
            // aapt resource value: 2131886334
            public const int intercom_suggested_articles = 2131886334;
            
            // aapt resource value: 2131886335
            public const int intercom_surveys_all_options_response_hint = 2131886335;
            
            // aapt resource value: 2131886336
            public const int intercom_surveys_email_error = 2131886336;
            
            // aapt resource value: 2131886337
            public const int intercom_surveys_fixed_response_count_response_hint = 2131886337;
            
            // aapt resource value: 2131886338
            public const int intercom_surveys_multi_select_too_few_responses = 2131886338;
            
            // aapt resource value: 2131886339
            public const int intercom_surveys_multi_select_too_many_responses = 2131886339;
            
            // aapt resource value: 2131886340
            public const int intercom_surveys_nps_lower_label = 2131886340;
            
            // aapt resource value: 2131886341
            public const int intercom_surveys_nps_upper_label = 2131886341;
            
            // aapt resource value: 2131886342
            public const int intercom_surveys_required_response = 2131886342;
            
            // aapt resource value: 2131886343
            public const int intercom_surveys_response_range_response_hint = 2131886343;
            
            // aapt resource value: 2131886344
            public const int intercom_surveys_response_too_long = 2131886344;
            
            // aapt resource value: 2131886345
            public const int intercom_surveys_single_response_hint = 2131886345;
            
            // aapt resource value: 2131886346
            public const int intercom_surveys_telephone_error = 2131886346;
            
            // aapt resource value: 2131886347
            public const int intercom_tap_to_send_image = 2131886347;
            
            // aapt resource value: 2131886351
            public const int intercom_teammate_from_company = 2131886351;
            
            // aapt resource value: 2131886348
            public const int intercom_team_name_custom_response_delay_2 = 2131886348;
            
            // aapt resource value: 2131886349
            public const int intercom_team_name_proactive_expected_response_delay_one_business_day = 2131886349;
            
            // aapt resource value: 2131886350
            public const int intercom_team_name_proactive_expected_response_delay_two_business_days = 2131886350;
            
            // aapt resource value: 2131886352
            public const int intercom_tell_us_more = 2131886352;
            
            // aapt resource value: 2131886353
            public const int intercom_tell_us_what_you_need = 2131886353;
            
            // aapt resource value: 2131886354
            public const int intercom_thanks_custom_response_delay_one_business_day = 2131886354;
            
            // aapt resource value: 2131886355
            public const int intercom_thanks_custom_response_delay_two_business_days = 2131886355;
            
            // aapt resource value: 2131886356
            public const int intercom_thanks_for_letting_us_know = 2131886356;
            
            // aapt resource value: 2131886357
            public const int intercom_thanks_proactive_expected_response_delay_unknown = 2131886357;
            
            // aapt resource value: 2131886358
            public const int intercom_that_country_code_doesnt_look_quite_right = 2131886358;
            
            // aapt resource value: 2131886359
            public const int intercom_that_email_address_doesnt_look_quite_right = 2131886359;
            
            // aapt resource value: 2131886360
            public const int intercom_that_number_doesnt_look_quite_right = 2131886360;
            
            // aapt resource value: 2131886361
            public const int intercom_that_number_has_too_many_digits = 2131886361;
            
            // aapt resource value: 2131886362
            public const int intercom_that_number_is_missing_a_few_digits = 2131886362;
            
            // aapt resource value: 2131886363
            public const int intercom_that_number_needs_a_prefix = 2131886363;
            
            // aapt resource value: 2131886364
            public const int intercom_the_team_can_help_if_needed = 2131886364;
            
            // aapt resource value: 2131886365
            public const int intercom_the_team_typically_replies_in_hours = 2131886365;
            
            // aapt resource value: 2131886366
            public const int intercom_the_team_typically_replies_in_one_business_day = 2131886366;
            
            // aapt resource value: 2131886367
            public const int intercom_the_team_typically_replies_in_two_business_days = 2131886367;
            
            // aapt resource value: 2131886368
            public const int intercom_time_day_ago = 2131886368;
            
            // aapt resource value: 2131886369
            public const int intercom_time_future_1h = 2131886369;
            
            // aapt resource value: 2131886370
            public const int intercom_time_future_2h = 2131886370;
            
            // aapt resource value: 2131886371
            public const int intercom_time_future_30m = 2131886371;
            
            // aapt resource value: 2131886372
            public const int intercom_time_future_3h = 2131886372;
            
            // aapt resource value: 2131886373
            public const int intercom_time_future_day_0 = 2131886373;
            
            // aapt resource value: 2131886374
            public const int intercom_time_future_day_1 = 2131886374;
            
            // aapt resource value: 2131886375
            public const int intercom_time_future_day_2 = 2131886375;
            
            // aapt resource value: 2131886376
            public const int intercom_time_future_day_3 = 2131886376;
            
            // aapt resource value: 2131886377
            public const int intercom_time_future_day_4 = 2131886377;
            
            // aapt resource value: 2131886378
            public const int intercom_time_future_day_5 = 2131886378;
            
            // aapt resource value: 2131886379
            public const int intercom_time_future_day_6 = 2131886379;
            
            // aapt resource value: 2131886380
            public const int intercom_time_future_later_today = 2131886380;
            
            // aapt resource value: 2131886381
            public const int intercom_time_future_next_week = 2131886381;
            
            // aapt resource value: 2131886382
            public const int intercom_time_future_tomorrow = 2131886382;
            
            // aapt resource value: 2131886383
            public const int intercom_time_hour_ago = 2131886383;
            
            // aapt resource value: 2131886384
            public const int intercom_time_just_now = 2131886384;
            
            // aapt resource value: 2131886385
            public const int intercom_time_minute_ago = 2131886385;
            
            // aapt resource value: 2131886386
            public const int intercom_time_week_ago = 2131886386;
            
            // aapt resource value: 2131886387
            public const int intercom_time_yesterday = 2131886387;
            
            // aapt resource value: 2131886388
            public const int intercom_try_again = 2131886388;
            
            // aapt resource value: 2131886389
            public const int intercom_try_again_minute = 2131886389;
            
            // aapt resource value: 2131886390
            public const int intercom_try_use_different_keywords = 2131886390;
            
            // aapt resource value: 2131886391
            public const int intercom_twitter_follow = 2131886391;
            
            // aapt resource value: 2131886392
            public const int intercom_two_business_days = 2131886392;
            
            // aapt resource value: 2131886393
            public const int intercom_type_a_number = 2131886393;
            
            // aapt resource value: 2131886394
            public const int intercom_typically_replies_in_one_business_day = 2131886394;
            
            // aapt resource value: 2131886395
            public const int intercom_typically_replies_in_two_business_days = 2131886395;
            
            // aapt resource value: 2131886396
            public const int intercom_upfront_collection_form_close_out = 2131886396;
            
            // aapt resource value: 2131886397
            public const int intercom_upfront_collection_form_introduction = 2131886397;
            
            // aapt resource value: 2131886398
            public const int intercom_upfront_collection_form_submission_confirmation = 2131886398;
            
            // aapt resource value: 2131886399
            public const int intercom_upfront_collection_form_subtitle = 2131886399;
            
            // aapt resource value: 2131886400
            public const int intercom_upfront_collection_form_subtitle_submitted = 2131886400;
            
            // aapt resource value: 2131886401
            public const int intercom_upfront_collection_form_title = 2131886401;
            
            // aapt resource value: 2131886402
            public const int intercom_upfront_collection_form_title_submitted = 2131886402;
            
            // aapt resource value: 2131886403
            public const int intercom_we_run_on_intercom = 2131886403;
            
            // aapt resource value: 2131886404
            public const int intercom_you = 2131886404;
            
            // aapt resource value: 2131886406
            public const int intercom_your_conversations = 2131886406;
            
            // aapt resource value: 2131886405
            public const int intercom_you_rated_the_conversation = 2131886405;
            
            // aapt resource value: 2131886188
            public const int in_progress = 2131886188;
            
            // aapt resource value: 2131886407
            public const int item_view_role_description = 2131886407;
            
            // aapt resource value: 2131886408
            public const int library_name = 2131886408;
            
            // aapt resource value: 2131886409
            public const int m3_sys_motion_easing_emphasized = 2131886409;
            
            // aapt resource value: 2131886410
            public const int m3_sys_motion_easing_emphasized_accelerate = 2131886410;
            
            // aapt resource value: 2131886411
            public const int m3_sys_motion_easing_emphasized_decelerate = 2131886411;
            
            // aapt resource value: 2131886412
            public const int m3_sys_motion_easing_emphasized_path_data = 2131886412;
            
            // aapt resource value: 2131886413
            public const int m3_sys_motion_easing_legacy = 2131886413;
            
            // aapt resource value: 2131886414
            public const int m3_sys_motion_easing_legacy_accelerate = 2131886414;
            
            // aapt resource value: 2131886415
            public const int m3_sys_motion_easing_legacy_decelerate = 2131886415;
            
            // aapt resource value: 2131886416
            public const int m3_sys_motion_easing_linear = 2131886416;
            
            // aapt resource value: 2131886417
            public const int m3_sys_motion_easing_standard = 2131886417;
            
            // aapt resource value: 2131886418
            public const int m3_sys_motion_easing_standard_accelerate = 2131886418;
            
            // aapt resource value: 2131886419
            public const int m3_sys_motion_easing_standard_decelerate = 2131886419;
            
            // aapt resource value: 2131886420
            public const int material_clock_display_divider = 2131886420;
            
            // aapt resource value: 2131886421
            public const int material_clock_toggle_content_description = 2131886421;
            
            // aapt resource value: 2131886422
            public const int material_hour_selection = 2131886422;
            
            // aapt resource value: 2131886423
            public const int material_hour_suffix = 2131886423;
            
            // aapt resource value: 2131886424
            public const int material_minute_selection = 2131886424;
            
            // aapt resource value: 2131886425
            public const int material_minute_suffix = 2131886425;
            
            // aapt resource value: 2131886426
            public const int material_motion_easing_accelerated = 2131886426;
            
            // aapt resource value: 2131886427
            public const int material_motion_easing_decelerated = 2131886427;
            
            // aapt resource value: 2131886428
            public const int material_motion_easing_emphasized = 2131886428;
            
            // aapt resource value: 2131886429
            public const int material_motion_easing_linear = 2131886429;
            
            // aapt resource value: 2131886430
            public const int material_motion_easing_standard = 2131886430;
            
            // aapt resource value: 2131886431
            public const int material_slider_range_end = 2131886431;
            
            // aapt resource value: 2131886432
            public const int material_slider_range_start = 2131886432;
            
            // aapt resource value: 2131886433
            public const int material_timepicker_am = 2131886433;
            
            // aapt resource value: 2131886434
            public const int material_timepicker_clock_mode_description = 2131886434;
            
            // aapt resource value: 2131886435
            public const int material_timepicker_hour = 2131886435;
            
            // aapt resource value: 2131886436
            public const int material_timepicker_minute = 2131886436;
            
            // aapt resource value: 2131886437
            public const int material_timepicker_pm = 2131886437;
            
            // aapt resource value: 2131886438
            public const int material_timepicker_select_time = 2131886438;
            
            // aapt resource value: 2131886439
            public const int material_timepicker_text_input_mode_description = 2131886439;
            
            // aapt resource value: 2131886440
            public const int mr_button_content_description = 2131886440;
            
            // aapt resource value: 2131886441
            public const int mr_cast_button_connected = 2131886441;
            
            // aapt resource value: 2131886442
            public const int mr_cast_button_connecting = 2131886442;
            
            // aapt resource value: 2131886443
            public const int mr_cast_button_disconnected = 2131886443;
            
            // aapt resource value: 2131886444
            public const int mr_cast_dialog_title_view_placeholder = 2131886444;
            
            // aapt resource value: 2131886445
            public const int mr_chooser_searching = 2131886445;
            
            // aapt resource value: 2131886446
            public const int mr_chooser_title = 2131886446;
            
            // aapt resource value: 2131886447
            public const int mr_controller_album_art = 2131886447;
            
            // aapt resource value: 2131886448
            public const int mr_controller_casting_screen = 2131886448;
            
            // aapt resource value: 2131886449
            public const int mr_controller_close_description = 2131886449;
            
            // aapt resource value: 2131886450
            public const int mr_controller_collapse_group = 2131886450;
            
            // aapt resource value: 2131886451
            public const int mr_controller_disconnect = 2131886451;
            
            // aapt resource value: 2131886452
            public const int mr_controller_expand_group = 2131886452;
            
            // aapt resource value: 2131886453
            public const int mr_controller_no_info_available = 2131886453;
            
            // aapt resource value: 2131886454
            public const int mr_controller_no_media_selected = 2131886454;
            
            // aapt resource value: 2131886455
            public const int mr_controller_pause = 2131886455;
            
            // aapt resource value: 2131886456
            public const int mr_controller_play = 2131886456;
            
            // aapt resource value: 2131886457
            public const int mr_controller_stop = 2131886457;
            
            // aapt resource value: 2131886458
            public const int mr_controller_stop_casting = 2131886458;
            
            // aapt resource value: 2131886459
            public const int mr_controller_volume_slider = 2131886459;
            
            // aapt resource value: 2131886460
            public const int mr_dialog_default_group_name = 2131886460;
            
            // aapt resource value: 2131886461
            public const int mr_dialog_groupable_header = 2131886461;
            
            // aapt resource value: 2131886462
            public const int mr_dialog_transferable_header = 2131886462;
            
            // aapt resource value: 2131886463
            public const int mr_system_route_name = 2131886463;
            
            // aapt resource value: 2131886464
            public const int mr_user_route_category_name = 2131886464;
            
            // aapt resource value: 2131886465
            public const int mtrl_badge_numberless_content_description = 2131886465;
            
            // aapt resource value: 2131886466
            public const int mtrl_checkbox_button_icon_path_checked = 2131886466;
            
            // aapt resource value: 2131886467
            public const int mtrl_checkbox_button_icon_path_group_name = 2131886467;
            
            // aapt resource value: 2131886468
            public const int mtrl_checkbox_button_icon_path_indeterminate = 2131886468;
            
            // aapt resource value: 2131886469
            public const int mtrl_checkbox_button_icon_path_name = 2131886469;
            
            // aapt resource value: 2131886470
            public const int mtrl_checkbox_button_path_checked = 2131886470;
            
            // aapt resource value: 2131886471
            public const int mtrl_checkbox_button_path_group_name = 2131886471;
            
            // aapt resource value: 2131886472
            public const int mtrl_checkbox_button_path_name = 2131886472;
            
            // aapt resource value: 2131886473
            public const int mtrl_checkbox_button_path_unchecked = 2131886473;
            
            // aapt resource value: 2131886474
            public const int mtrl_checkbox_state_description_checked = 2131886474;
            
            // aapt resource value: 2131886475
            public const int mtrl_checkbox_state_description_indeterminate = 2131886475;
            
            // aapt resource value: 2131886476
            public const int mtrl_checkbox_state_description_unchecked = 2131886476;
            
            // aapt resource value: 2131886477
            public const int mtrl_chip_close_icon_content_description = 2131886477;
            
            // aapt resource value: 2131886478
            public const int mtrl_exceed_max_badge_number_content_description = 2131886478;
            
            // aapt resource value: 2131886479
            public const int mtrl_exceed_max_badge_number_suffix = 2131886479;
            
            // aapt resource value: 2131886480
            public const int mtrl_picker_a11y_next_month = 2131886480;
            
            // aapt resource value: 2131886481
            public const int mtrl_picker_a11y_prev_month = 2131886481;
            
            // aapt resource value: 2131886482
            public const int mtrl_picker_announce_current_selection = 2131886482;
            
            // aapt resource value: 2131886483
            public const int mtrl_picker_cancel = 2131886483;
            
            // aapt resource value: 2131886484
            public const int mtrl_picker_confirm = 2131886484;
            
            // aapt resource value: 2131886485
            public const int mtrl_picker_date_header_selected = 2131886485;
            
            // aapt resource value: 2131886486
            public const int mtrl_picker_date_header_title = 2131886486;
            
            // aapt resource value: 2131886487
            public const int mtrl_picker_date_header_unselected = 2131886487;
            
            // aapt resource value: 2131886488
            public const int mtrl_picker_day_of_week_column_header = 2131886488;
            
            // aapt resource value: 2131886489
            public const int mtrl_picker_invalid_format = 2131886489;
            
            // aapt resource value: 2131886490
            public const int mtrl_picker_invalid_format_example = 2131886490;
            
            // aapt resource value: 2131886491
            public const int mtrl_picker_invalid_format_use = 2131886491;
            
            // aapt resource value: 2131886492
            public const int mtrl_picker_invalid_range = 2131886492;
            
            // aapt resource value: 2131886493
            public const int mtrl_picker_navigate_to_year_description = 2131886493;
            
            // aapt resource value: 2131886494
            public const int mtrl_picker_out_of_range = 2131886494;
            
            // aapt resource value: 2131886495
            public const int mtrl_picker_range_header_only_end_selected = 2131886495;
            
            // aapt resource value: 2131886496
            public const int mtrl_picker_range_header_only_start_selected = 2131886496;
            
            // aapt resource value: 2131886497
            public const int mtrl_picker_range_header_selected = 2131886497;
            
            // aapt resource value: 2131886498
            public const int mtrl_picker_range_header_title = 2131886498;
            
            // aapt resource value: 2131886499
            public const int mtrl_picker_range_header_unselected = 2131886499;
            
            // aapt resource value: 2131886500
            public const int mtrl_picker_save = 2131886500;
            
            // aapt resource value: 2131886501
            public const int mtrl_picker_text_input_date_hint = 2131886501;
            
            // aapt resource value: 2131886502
            public const int mtrl_picker_text_input_date_range_end_hint = 2131886502;
            
            // aapt resource value: 2131886503
            public const int mtrl_picker_text_input_date_range_start_hint = 2131886503;
            
            // aapt resource value: 2131886504
            public const int mtrl_picker_text_input_day_abbr = 2131886504;
            
            // aapt resource value: 2131886505
            public const int mtrl_picker_text_input_month_abbr = 2131886505;
            
            // aapt resource value: 2131886506
            public const int mtrl_picker_text_input_year_abbr = 2131886506;
            
            // aapt resource value: 2131886507
            public const int mtrl_picker_toggle_to_calendar_input_mode = 2131886507;
            
            // aapt resource value: 2131886508
            public const int mtrl_picker_toggle_to_day_selection = 2131886508;
            
            // aapt resource value: 2131886509
            public const int mtrl_picker_toggle_to_text_input_mode = 2131886509;
            
            // aapt resource value: 2131886510
            public const int mtrl_picker_toggle_to_year_selection = 2131886510;
            
            // aapt resource value: 2131886511
            public const int mtrl_switch_thumb_group_name = 2131886511;
            
            // aapt resource value: 2131886512
            public const int mtrl_switch_thumb_path_checked = 2131886512;
            
            // aapt resource value: 2131886513
            public const int mtrl_switch_thumb_path_morphing = 2131886513;
            
            // aapt resource value: 2131886514
            public const int mtrl_switch_thumb_path_name = 2131886514;
            
            // aapt resource value: 2131886515
            public const int mtrl_switch_thumb_path_pressed = 2131886515;
            
            // aapt resource value: 2131886516
            public const int mtrl_switch_thumb_path_unchecked = 2131886516;
            
            // aapt resource value: 2131886517
            public const int mtrl_switch_track_decoration_path = 2131886517;
            
            // aapt resource value: 2131886518
            public const int mtrl_switch_track_path = 2131886518;
            
            // aapt resource value: 2131886519
            public const int mtrl_timepicker_cancel = 2131886519;
            
            // aapt resource value: 2131886520
            public const int mtrl_timepicker_confirm = 2131886520;
            
            // aapt resource value: 2131886523
            public const int navigation_menu = 2131886523;
            
            // aapt resource value: 2131886521
            public const int nav_app_bar_navigate_up_description = 2131886521;
            
            // aapt resource value: 2131886522
            public const int nav_app_bar_open_drawer_description = 2131886522;
            
            // aapt resource value: 2131886524
            public const int not_selected = 2131886524;
            
            // aapt resource value: 2131886525
            public const int not_set = 2131886525;
            
            // aapt resource value: 2131886526
            public const int off = 2131886526;
            
            // aapt resource value: 2131886527
            public const int on = 2131886527;
            
            // aapt resource value: 2131886528
            public const int overflow_tab_title = 2131886528;
            
            // aapt resource value: 2131886529
            public const int password_toggle_content_description = 2131886529;
            
            // aapt resource value: 2131886530
            public const int path_password_eye = 2131886530;
            
            // aapt resource value: 2131886531
            public const int path_password_eye_mask_strike_through = 2131886531;
            
            // aapt resource value: 2131886532
            public const int path_password_eye_mask_visible = 2131886532;
            
            // aapt resource value: 2131886533
            public const int path_password_strike_through = 2131886533;
            
            // aapt resource value: 2131886534
            public const int preference_copied = 2131886534;
            
            // aapt resource value: 2131886535
            public const int project_id = 2131886535;
            
            // aapt resource value: 2131886536
            public const int range_end = 2131886536;
            
            // aapt resource value: 2131886537
            public const int range_start = 2131886537;
            
            // aapt resource value: 2131886538
            public const int search_menu_title = 2131886538;
            
            // aapt resource value: 2131886539
            public const int selected = 2131886539;
            
            // aapt resource value: 2131886082
            public const int SfPdfViewerCancel = 2131886082;
            
            // aapt resource value: 2131886083
            public const int SfPdfViewerCopy = 2131886083;
            
            // aapt resource value: 2131886084
            public const int SfPdfViewerHighlight = 2131886084;
            
            // aapt resource value: 2131886085
            public const int SfPdfViewerHyperlinkMessage = 2131886085;
            
            // aapt resource value: 2131886086
            public const int SfPdfViewerHyperlinkMessageTitle = 2131886086;
            
            // aapt resource value: 2131886087
            public const int SfPdfViewerHyperlinkOpen = 2131886087;
            
            // aapt resource value: 2131886088
            public const int SfPdfViewerSquiggly = 2131886088;
            
            // aapt resource value: 2131886089
            public const int SfPdfViewerStrikethrough = 2131886089;
            
            // aapt resource value: 2131886090
            public const int SfPdfViewerUnderline = 2131886090;
            
            // aapt resource value: 2131886540
            public const int sfpdfviewer_annotationsbackbutton = 2131886540;
            
            // aapt resource value: 2131886541
            public const int sfpdfviewer_annotationsbutton = 2131886541;
            
            // aapt resource value: 2131886542
            public const int sfpdfviewer_arrowbackbutton = 2131886542;
            
            // aapt resource value: 2131886543
            public const int sfpdfviewer_arrowbutton = 2131886543;
            
            // aapt resource value: 2131886544
            public const int sfpdfviewer_backbutton = 2131886544;
            
            // aapt resource value: 2131886545
            public const int sfpdfviewer_blackcolorbutton = 2131886545;
            
            // aapt resource value: 2131886546
            public const int sfpdfviewer_bookmarksbackbutton = 2131886546;
            
            // aapt resource value: 2131886547
            public const int sfpdfviewer_bookmarksbutton = 2131886547;
            
            // aapt resource value: 2131886548
            public const int sfpdfviewer_bookmarksclosebutton = 2131886548;
            
            // aapt resource value: 2131886549
            public const int sfpdfviewer_cancel = 2131886549;
            
            // aapt resource value: 2131886550
            public const int sfpdfviewer_cancelsearchbutton = 2131886550;
            
            // aapt resource value: 2131886551
            public const int sfpdfviewer_clearsearchbutton = 2131886551;
            
            // aapt resource value: 2131886552
            public const int sfpdfviewer_cloudbutton = 2131886552;
            
            // aapt resource value: 2131886553
            public const int sfpdfviewer_colorbutton = 2131886553;
            
            // aapt resource value: 2131886554
            public const int sfpdfviewer_continuouspagebutton = 2131886554;
            
            // aapt resource value: 2131886555
            public const int sfpdfviewer_cyancolorbutton = 2131886555;
            
            // aapt resource value: 2131886556
            public const int sfpdfviewer_deletebutton = 2131886556;
            
            // aapt resource value: 2131886557
            public const int sfpdfviewer_done = 2131886557;
            
            // aapt resource value: 2131886558
            public const int sfpdfviewer_ellipsebackbutton = 2131886558;
            
            // aapt resource value: 2131886559
            public const int sfpdfviewer_ellipsebutton = 2131886559;
            
            // aapt resource value: 2131886560
            public const int sfpdfviewer_fontsizebutton = 2131886560;
            
            // aapt resource value: 2131886561
            public const int sfpdfviewer_freetextbutton = 2131886561;
            
            // aapt resource value: 2131886562
            public const int sfpdfviewer_greencolorbutton = 2131886562;
            
            // aapt resource value: 2131886563
            public const int sfpdfviewer_highlightbutton = 2131886563;
            
            // aapt resource value: 2131886564
            public const int sfpdfviewer_highlighttextbackbutton = 2131886564;
            
            // aapt resource value: 2131886565
            public const int sfpdfviewer_hinttext = 2131886565;
            
            // aapt resource value: 2131886566
            public const int sfpdfviewer_inkbackbutton = 2131886566;
            
            // aapt resource value: 2131886567
            public const int sfpdfviewer_inkbutton = 2131886567;
            
            // aapt resource value: 2131886568
            public const int sfpdfviewer_linebackbutton = 2131886568;
            
            // aapt resource value: 2131886569
            public const int sfpdfviewer_linebutton = 2131886569;
            
            // aapt resource value: 2131886570
            public const int sfpdfviewer_magentacolorbutton = 2131886570;
            
            // aapt resource value: 2131886571
            public const int sfpdfviewer_moreoptionsbutton = 2131886571;
            
            // aapt resource value: 2131886572
            public const int sfpdfviewer_nextlevelbookmarksbutton = 2131886572;
            
            // aapt resource value: 2131886573
            public const int sfpdfviewer_opacitybutton = 2131886573;
            
            // aapt resource value: 2131886574
            public const int sfpdfviewer_pagedownbutton = 2131886574;
            
            // aapt resource value: 2131886575
            public const int sfpdfviewer_pageupbutton = 2131886575;
            
            // aapt resource value: 2131886576
            public const int sfpdfviewer_passworddialogpassworddialogedittexthint = 2131886576;
            
            // aapt resource value: 2131886577
            public const int sfpdfviewer_passworddialogviewcancelbutton = 2131886577;
            
            // aapt resource value: 2131886578
            public const int sfpdfviewer_passworddialogviewcontent = 2131886578;
            
            // aapt resource value: 2131886579
            public const int sfpdfviewer_passworddialogviewerrorcontent = 2131886579;
            
            // aapt resource value: 2131886580
            public const int sfpdfviewer_passworddialogviewokbutton = 2131886580;
            
            // aapt resource value: 2131886581
            public const int sfpdfviewer_passworddialogviewtitle = 2131886581;
            
            // aapt resource value: 2131886582
            public const int sfpdfviewer_polygonbutton = 2131886582;
            
            // aapt resource value: 2131886583
            public const int sfpdfviewer_polylinebutton = 2131886583;
            
            // aapt resource value: 2131886584
            public const int sfpdfviewer_previouslevelbookmarksbutton = 2131886584;
            
            // aapt resource value: 2131886585
            public const int sfpdfviewer_printbutton = 2131886585;
            
            // aapt resource value: 2131886586
            public const int sfpdfviewer_rectanglebackbutton = 2131886586;
            
            // aapt resource value: 2131886587
            public const int sfpdfviewer_rectanglebutton = 2131886587;
            
            // aapt resource value: 2131886588
            public const int sfpdfviewer_redcolorbutton = 2131886588;
            
            // aapt resource value: 2131886589
            public const int sfpdfviewer_redobutton = 2131886589;
            
            // aapt resource value: 2131886590
            public const int sfpdfviewer_redoinkbutton = 2131886590;
            
            // aapt resource value: 2131886591
            public const int sfpdfviewer_savebutton = 2131886591;
            
            // aapt resource value: 2131886592
            public const int sfpdfviewer_searchbackbutton = 2131886592;
            
            // aapt resource value: 2131886593
            public const int sfpdfviewer_searchbarplaceholdertext = 2131886593;
            
            // aapt resource value: 2131886594
            public const int sfpdfviewer_searchbutton = 2131886594;
            
            // aapt resource value: 2131886595
            public const int sfpdfviewer_searchnextbutton = 2131886595;
            
            // aapt resource value: 2131886596
            public const int sfpdfviewer_searchpreviousbutton = 2131886596;
            
            // aapt resource value: 2131886597
            public const int sfpdfviewer_shapesbackbutton = 2131886597;
            
            // aapt resource value: 2131886598
            public const int sfpdfviewer_shapesbutton = 2131886598;
            
            // aapt resource value: 2131886599
            public const int sfpdfviewer_signaturebutton = 2131886599;
            
            // aapt resource value: 2131886600
            public const int sfpdfviewer_signaturepad_cancel = 2131886600;
            
            // aapt resource value: 2131886601
            public const int sfpdfviewer_signaturepad_clear = 2131886601;
            
            // aapt resource value: 2131886602
            public const int sfpdfviewer_signaturepad_done = 2131886602;
            
            // aapt resource value: 2131886603
            public const int sfpdfviewer_singlepagebutton = 2131886603;
            
            // aapt resource value: 2131886604
            public const int sfpdfviewer_squigglybutton = 2131886604;
            
            // aapt resource value: 2131886605
            public const int sfpdfviewer_squigglytextbackbutton = 2131886605;
            
            // aapt resource value: 2131886606
            public const int sfpdfviewer_strikethroughbutton = 2131886606;
            
            // aapt resource value: 2131886607
            public const int sfpdfviewer_strikethroughtextbackbutton = 2131886607;
            
            // aapt resource value: 2131886608
            public const int sfpdfviewer_textbackbutton = 2131886608;
            
            // aapt resource value: 2131886609
            public const int sfpdfviewer_textmarkupsbackbutton = 2131886609;
            
            // aapt resource value: 2131886610
            public const int sfpdfviewer_textmarkupsbutton = 2131886610;
            
            // aapt resource value: 2131886611
            public const int sfpdfviewer_thicknessbutton = 2131886611;
            
            // aapt resource value: 2131886612
            public const int sfpdfviewer_thicknessfivebutton = 2131886612;
            
            // aapt resource value: 2131886613
            public const int sfpdfviewer_thicknessninebutton = 2131886613;
            
            // aapt resource value: 2131886614
            public const int sfpdfviewer_thicknessonebutton = 2131886614;
            
            // aapt resource value: 2131886615
            public const int sfpdfviewer_thicknesssevenbutton = 2131886615;
            
            // aapt resource value: 2131886616
            public const int sfpdfviewer_thicknesthreebutton = 2131886616;
            
            // aapt resource value: 2131886617
            public const int sfpdfviewer_underlinebutton = 2131886617;
            
            // aapt resource value: 2131886618
            public const int sfpdfviewer_underlinetextbackbutton = 2131886618;
            
            // aapt resource value: 2131886619
            public const int sfpdfviewer_undobutton = 2131886619;
            
            // aapt resource value: 2131886620
            public const int sfpdfviewer_undoinkbutton = 2131886620;
            
            // aapt resource value: 2131886621
            public const int sfpdfviewer_viewmodebutton = 2131886621;
            
            // aapt resource value: 2131886622
            public const int sfpdfviewer_yellowcolorbutton = 2131886622;
            
            // aapt resource value: 2131886623
            public const int status_bar_notification_info_overflow = 2131886623;
            
            // aapt resource value: 2131886624
            public const int summary_collapsed_preference_list = 2131886624;
            
            // aapt resource value: 2131886625
            public const int tab = 2131886625;
            
            // aapt resource value: 2131886626
            public const int template_percent = 2131886626;
            
            // aapt resource value: 2131886627
            public const int v7_preference_off = 2131886627;
            
            // aapt resource value: 2131886628
            public const int v7_preference_on = 2131886628;
        }
    }
}
