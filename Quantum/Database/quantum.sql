-- Quantum schema for MariaDB: the tables and columns the server reads and writes.
-- Load into an empty database:  mysql quantum < quantum.sql

SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS `server_settings` (
  `variable` VARCHAR(100) NOT NULL,
  `value` TEXT NOT NULL,
  PRIMARY KEY (`variable`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO `server_settings` (`variable`, `value`) VALUES
  ('rewardtimer_credits_amount', '120'),
  ('rewardtimer_pixels_amount', '20'),
  ('rewardtimer_minutes', '30'),
  ('tutorial_sethomeroomid', ''),
  -- the messenger's opening reads the staff group's id (empty: no staff group)
  ('staffgroup_id', ''),
  -- the room chat handler drops every line (commands too) unless chat is enabled
  ('chat_enabled', '1'),
  -- the trade opening refuses every trade unless trading is enabled
  ('trading_enabled', '1'),
  -- the wired achievement effect progresses only the achievement codes listed here (none)
  ('wiredachievement_allowedtypes', '');

CREATE TABLE IF NOT EXISTS `server_texts` (
  `key` VARCHAR(100) NOT NULL,
  `value` TEXT NOT NULL,
  PRIMARY KEY (`key`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `rank_effects` (
  `rank_id` INT NOT NULL,
  `effect_id` INT NOT NULL,
  PRIMARY KEY (`rank_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `achievements` (
  `id` INT NOT NULL,
  `group_name` VARCHAR(100) NOT NULL,
  `category` VARCHAR(50) NOT NULL DEFAULT '',
  `level` INT NOT NULL DEFAULT 1,
  `progress_needed` INT NOT NULL DEFAULT 1,
  `reward_pixels` INT NOT NULL DEFAULT 0,
  `reward_points` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`group_name`, `level`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_achievements` (
  `user_id` INT NOT NULL,
  `group` VARCHAR(100) NOT NULL,
  `level` INT NOT NULL DEFAULT 0,
  `progress` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`user_id`, `group`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `quests` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `category` VARCHAR(32) NOT NULL DEFAULT '',
  `series_number` INT NOT NULL DEFAULT 0,
  `goal_type` INT NOT NULL DEFAULT 0,
  `goal_data` INT NOT NULL DEFAULT 1,
  `name` VARCHAR(64) NOT NULL DEFAULT '',
  `reward` INT NOT NULL DEFAULT 0,
  `data_bit` VARCHAR(32) NOT NULL DEFAULT '',
  `reward_type` INT NOT NULL DEFAULT 0,
  `start_time` INT NOT NULL DEFAULT 0,
  `duration` INT NOT NULL DEFAULT 0,
  `enabled` ENUM('0','1') NOT NULL DEFAULT '1',
  `level` INT NOT NULL DEFAULT 1,
  `action_name` VARCHAR(64) NOT NULL DEFAULT '',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_quests` (
  `user_id` INT NOT NULL,
  `quest_id` INT NOT NULL,
  `progress` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`user_id`, `quest_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `bots_responses` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `bot_ai` VARCHAR(32) NOT NULL DEFAULT 'generic',
  `chat_keywords` VARCHAR(255) NOT NULL DEFAULT '',
  `response_text` VARCHAR(255) NOT NULL DEFAULT '',
  `response_mode` VARCHAR(16) NOT NULL DEFAULT 'say',
  `response_beverage` VARCHAR(64) NOT NULL DEFAULT '',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `groups` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `name` VARCHAR(50) NOT NULL DEFAULT '',
  `description` VARCHAR(255) NOT NULL DEFAULT '',
  `badge` VARCHAR(100) NOT NULL DEFAULT '',
  `owner_id` INT NOT NULL DEFAULT 0,
  `room_id` INT NOT NULL DEFAULT 0,
  `colour1` INT NOT NULL DEFAULT 0,
  `colour2` INT NOT NULL DEFAULT 0,
  `admin_deco` INT NOT NULL DEFAULT 0,
  `chat_enabled` ENUM('0','1') NOT NULL DEFAULT '0',
  `forum_enabled` ENUM('0','1') NOT NULL DEFAULT '0',
  `created` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `group_memberships` (
  `group_id` INT NOT NULL,
  `user_id` INT NOT NULL,
  `rank` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`group_id`, `user_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `group_requests` (
  `group_id` INT NOT NULL,
  `user_id` INT NOT NULL,
  PRIMARY KEY (`group_id`, `user_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `group_colours` (
  `id` INT NOT NULL,
  `kind` INT NOT NULL DEFAULT 1,
  `colour` VARCHAR(8) NOT NULL DEFAULT '',
  PRIMARY KEY (`kind`, `id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `games_rewards` (
  `game_name` VARCHAR(50) NOT NULL,
  `position` INT NOT NULL,
  `item_id` INT NOT NULL,
  `extra_data` VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (`game_name`, `position`, `item_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `users` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `username` VARCHAR(50) NOT NULL,
  `look` VARCHAR(255) NOT NULL DEFAULT '',
  `gender` ENUM('M','F') NOT NULL DEFAULT 'M',
  `motto` VARCHAR(100) NOT NULL DEFAULT '',
  `rank` INT NOT NULL DEFAULT 1,
  `duckets` INT NOT NULL DEFAULT 0,
  `diamonds` INT NOT NULL DEFAULT 0,
  `gotw_points` INT NOT NULL DEFAULT 0,
  `online` ENUM('0','1') NOT NULL DEFAULT '0',
  `home_room` INT NOT NULL DEFAULT 0,
  `room_id` INT NOT NULL DEFAULT 0,
  `time_muted` INT NOT NULL DEFAULT 0,
  `last_change` INT NOT NULL DEFAULT 0,
  `changename` ENUM('0','1') NOT NULL DEFAULT '0',
  `account_created` INT NOT NULL DEFAULT 0,
  `respect` INT NOT NULL DEFAULT 0,
  `daily_respect_points` INT NOT NULL DEFAULT 3,
  `daily_pet_respect_points` INT NOT NULL DEFAULT 3,
  PRIMARY KEY (`id`),
  UNIQUE KEY `username` (`username`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_auth_ticket` (
  `user_id` INT NOT NULL,
  `auth_ticket` VARCHAR(120) NOT NULL,
  PRIMARY KEY (`user_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_badges` (
  `user_id` INT NOT NULL,
  `badge_id` VARCHAR(50) NOT NULL,
  `badge_slot` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`user_id`, `badge_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_cmdbans` (
  `user_id` INT NOT NULL,
  `command` VARCHAR(50) NOT NULL,
  `expiration` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`user_id`, `command`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `permissions` (
  `permission` VARCHAR(100) NOT NULL,
  `minimum_rank` INT NOT NULL DEFAULT 1,
  PRIMARY KEY (`permission`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `permissions_commands` (
  `command` VARCHAR(100) NOT NULL,
  `minimum_rank` INT NOT NULL DEFAULT 1,
  PRIMARY KEY (`command`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_effects` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_id` INT NOT NULL,
  `effect_id` INT NOT NULL,
  `total_duration` INT NOT NULL DEFAULT 0,
  `is_activated` ENUM('0','1') NOT NULL DEFAULT '0',
  `activated_stamp` DOUBLE NOT NULL DEFAULT 0,
  `quantity` INT NOT NULL DEFAULT 1,
  PRIMARY KEY (`id`),
  KEY `user_id` (`user_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_movements` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_id` INT NOT NULL,
  `reward_type` VARCHAR(50) NOT NULL,
  `amount_before` INT NOT NULL DEFAULT 0,
  `change` INT NOT NULL DEFAULT 0,
  `event` VARCHAR(100) NOT NULL DEFAULT '',
  `timestamp` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_mysterybox` (
  `user_id` INT NOT NULL,
  `item_id` INT NOT NULL DEFAULT 0,
  `box_color` VARCHAR(20) NOT NULL DEFAULT '',
  `key_color` VARCHAR(20) NOT NULL DEFAULT '',
  PRIMARY KEY (`user_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_roomvisits` (
  `user_id` INT NOT NULL,
  `room_id` INT NOT NULL,
  `entry_timestamp` INT NOT NULL DEFAULT 0,
  `exit_timestamp` INT NOT NULL DEFAULT 0,
  `hour` INT NOT NULL DEFAULT 0,
  `minute` INT NOT NULL DEFAULT 0,
  KEY `user_room` (`user_id`, `room_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_scores` (
  `userid` INT NOT NULL,
  `week` INT NOT NULL,
  `year` INT NOT NULL,
  `game` VARCHAR(50) NOT NULL,
  `score` INT NOT NULL DEFAULT 0,
  `winner` ENUM('0','1') NOT NULL DEFAULT '0',
  PRIMARY KEY (`userid`, `week`, `year`, `game`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user_subscription` (
  `user_id` INT NOT NULL,
  `subscription_id` VARCHAR(50) NOT NULL,
  `timestamp_first` INT NOT NULL DEFAULT 0,
  `timestamp_last` INT NOT NULL DEFAULT 0,
  `timestamp_expire` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`user_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `messenger_friendships` (
  `user_one_id` INT NOT NULL,
  `user_two_id` INT NOT NULL,
  PRIMARY KEY (`user_one_id`, `user_two_id`),
  KEY `user_two_id` (`user_two_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `messenger_requests` (
  `from_id` INT NOT NULL,
  `to_id` INT NOT NULL,
  PRIMARY KEY (`from_id`, `to_id`),
  KEY `to_id` (`to_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `messenger_offline_messages` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `to_id` INT NOT NULL,
  `from_id` INT NOT NULL,
  `message` TEXT NOT NULL,
  `timestamp` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`),
  KEY `to_id` (`to_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `rooms` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `caption` VARCHAR(100) NOT NULL DEFAULT '',
  `owner_id` INT NOT NULL DEFAULT 0,
  `model_name` VARCHAR(100) NOT NULL DEFAULT 'model_a',
  `state` ENUM('open','locked','password','invisible') NOT NULL DEFAULT 'open',
  `score` INT NOT NULL DEFAULT 0,
  `tags` VARCHAR(255) NOT NULL DEFAULT '',
  `group_id` INT NOT NULL DEFAULT 0,
  `allow_walkthrough` TINYINT NOT NULL DEFAULT 0,
  `category` INT NOT NULL DEFAULT 0,
  `users_now` INT NOT NULL DEFAULT 0,
  `users_max` INT NOT NULL DEFAULT 25,
  `diagonal_enabled` ENUM('0','1') NOT NULL DEFAULT '1',
  `roller_speed` INT NOT NULL DEFAULT 4,
  `hide_wired` ENUM('0','1') NOT NULL DEFAULT '0',
  `trade_settings` INT NOT NULL DEFAULT 0,
  `created` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `room_models` (
  `id` VARCHAR(100) NOT NULL,
  `door_x` INT NOT NULL DEFAULT 0,
  `door_y` INT NOT NULL DEFAULT 0,
  `door_z` DOUBLE NOT NULL DEFAULT 0,
  `door_dir` INT NOT NULL DEFAULT 2,
  `heightmap` TEXT NOT NULL,
  `club_only` ENUM('0','1') NOT NULL DEFAULT '0',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `room_rights` (
  `room_id` INT NOT NULL,
  `user_id` INT NOT NULL,
  PRIMARY KEY (`room_id`, `user_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `room_promotions` (
  `room_id` INT NOT NULL,
  `timestamp_start` DOUBLE NOT NULL DEFAULT 0,
  `timestamp_expire` DOUBLE NOT NULL DEFAULT 0,
  `description` VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (`room_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `furniture` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `item_name` VARCHAR(100) NOT NULL DEFAULT '',
  `public_name` VARCHAR(100) NOT NULL DEFAULT '',
  `type` ENUM('s','i') NOT NULL DEFAULT 's',
  `width` INT NOT NULL DEFAULT 1,
  `length` INT NOT NULL DEFAULT 1,
  `stack_height` DOUBLE NOT NULL DEFAULT 1,
  `can_stack` ENUM('0','1') NOT NULL DEFAULT '1',
  `is_walkable` ENUM('0','1') NOT NULL DEFAULT '0',
  `ignore_tile_state` ENUM('0','1') NOT NULL DEFAULT '0',
  `free_rotation` ENUM('0','1') NOT NULL DEFAULT '0',
  `sprite_id` INT NOT NULL DEFAULT 0,
  `interaction_type` VARCHAR(50) NOT NULL DEFAULT '',
  `wired_type` INT NOT NULL DEFAULT 0,
  `interaction_modes_count` INT NOT NULL DEFAULT 1,
  `effect_id` INT NOT NULL DEFAULT 0,
  `achievement_id` INT NOT NULL DEFAULT 0,
  `vending_ids` VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `items` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_id` INT NOT NULL DEFAULT 0,
  `room_id` INT NOT NULL DEFAULT 0,
  `base_item` INT NOT NULL DEFAULT 0,
  `extra_data` TEXT NOT NULL,
  `x` INT NOT NULL DEFAULT 0,
  `y` INT NOT NULL DEFAULT 0,
  `z` DOUBLE NOT NULL DEFAULT 0,
  `rot` INT NOT NULL DEFAULT 0,
  `wall_pos` VARCHAR(100) NOT NULL DEFAULT '',
  `group_id` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`),
  KEY `room_id` (`room_id`),
  KEY `user_id` (`user_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- the rentals of a room's rentable spaces (the room's GHOFCO…): no file gives a rental's length,
-- so it is the setting below, as its price is
CREATE TABLE IF NOT EXISTS `room_rentable_spaces` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `room_id` INT NOT NULL,
  `item_id` INT NOT NULL,
  `user_id` INT NOT NULL,
  `timestamp_expire` DOUBLE NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`),
  KEY `room_id` (`room_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO `server_settings` (`variable`, `value`) VALUES
  ('rentablespaces_costcredits', '10'),
  ('rentablespaces_minutes', '60');

CREATE TABLE IF NOT EXISTS `items_changes` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_id` INT NOT NULL,
  `object_id` INT NOT NULL,
  `change` VARCHAR(50) NOT NULL,
  `data` TEXT NOT NULL,
  `timestamp` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `items_crackable` (
  `item_baseid` INT NOT NULL,
  `rewards` TEXT NOT NULL,
  PRIMARY KEY (`item_baseid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `items_photos` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `file_state` ENUM('preview','purchased') NOT NULL DEFAULT 'preview',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Linked teleports: one row per direction of each pair.
CREATE TABLE IF NOT EXISTS `tele_links` (
  `tele_one_id` INT NOT NULL,
  `tele_two_id` INT NOT NULL,
  PRIMARY KEY (`tele_one_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- A room's saved bots, deployed when the room loads; a bot with a bots_petdata row is a pet.
-- `ai` as bots_responses' `bot_ai` (generic, visitor); `chat_text` the bot's own lines, split at '|'.
CREATE TABLE IF NOT EXISTS `bots` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_id` INT NOT NULL DEFAULT 0,
  `room_id` INT NOT NULL DEFAULT 0,
  `ai` VARCHAR(32) NOT NULL DEFAULT 'generic',
  `name` VARCHAR(50) NOT NULL DEFAULT '',
  `motto` VARCHAR(100) NOT NULL DEFAULT '',
  `look` VARCHAR(255) NOT NULL DEFAULT '',
  `gender` ENUM('M','F') NOT NULL DEFAULT 'M',
  `x` INT NOT NULL DEFAULT 0,
  `y` INT NOT NULL DEFAULT 0,
  `z` DOUBLE NOT NULL DEFAULT 0,
  `rot` INT NOT NULL DEFAULT 0,
  `walk_mode` VARCHAR(16) NOT NULL DEFAULT 'stand',
  `chat_enabled` TINYINT(1) NOT NULL DEFAULT 0,
  `chat_seconds` INT NOT NULL DEFAULT 7,
  `chat_text` VARCHAR(1000) NOT NULL DEFAULT '',
  PRIMARY KEY (`id`),
  KEY `room_id` (`room_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `bots_petdata` (
  `id` INT NOT NULL,
  `type` INT NOT NULL DEFAULT 0,
  `energy` INT NOT NULL DEFAULT 100,
  `experience` INT NOT NULL DEFAULT 0,
  `plant_state` VARCHAR(10) NOT NULL DEFAULT '',
  `breeding_done` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `chatlogs` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_id` INT NOT NULL,
  `room_id` INT NOT NULL,
  `timestamp` INT NOT NULL DEFAULT 0,
  `message` TEXT NOT NULL,
  PRIMARY KEY (`id`),
  KEY `room_id` (`room_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `logs_client_staff` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `user_id` INT NOT NULL,
  `data_string` TEXT NOT NULL,
  `roomid` INT NOT NULL DEFAULT 0,
  `machine_id` VARCHAR(255) NOT NULL DEFAULT '',
  `timestamp` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `games_config` (
  `id` INT NOT NULL,
  `name` VARCHAR(50) NOT NULL DEFAULT '',
  `colour_one` VARCHAR(8) NOT NULL DEFAULT '',
  `colour_two` VARCHAR(8) NOT NULL DEFAULT '',
  `resource_path` VARCHAR(255) NOT NULL DEFAULT '',
  `string_three` VARCHAR(255) NOT NULL DEFAULT '',
  `enabled` ENUM('0','1') NOT NULL DEFAULT '1',
  `limit_one` INT NOT NULL DEFAULT 0,
  `limit_two` INT NOT NULL DEFAULT 0,
  `launch_limit` INT NOT NULL DEFAULT 0,
  `last_reset` VARCHAR(10) NOT NULL DEFAULT '',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `games_player_spawns` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `game` VARCHAR(50) NOT NULL,
  `room_id` INT NOT NULL,
  `team_id` INT NOT NULL DEFAULT 0,
  `x` INT NOT NULL DEFAULT 0,
  `y` INT NOT NULL DEFAULT 0,
  `z` DOUBLE NOT NULL DEFAULT 0,
  `rot` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `room_competitions` (
  `campaignname` VARCHAR(100) NOT NULL,
  `requireditems` TEXT NOT NULL,
  `votesperday` INT NOT NULL DEFAULT 0,
  `enabled` ENUM('0','1') NOT NULL DEFAULT '1',
  PRIMARY KEY (`campaignname`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `room_competitions_rooms` (
  `user_id` INT NOT NULL,
  `room_id` INT NOT NULL,
  `competition` VARCHAR(100) NOT NULL,
  `rating` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`room_id`, `competition`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `server_landing_campaign_rewards` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `campaign` VARCHAR(100) NOT NULL,
  `minpos` INT NOT NULL DEFAULT 0,
  `maxpos` INT NOT NULL DEFAULT 0,
  `rewardtype` VARCHAR(50) NOT NULL,
  `rewarddata` VARCHAR(255) NOT NULL DEFAULT '',
  `extradata` VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `server_landing_campaign_users` (
  `id` VARCHAR(100) NOT NULL,
  `userid` INT NOT NULL,
  `score` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`, `userid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `server_landing_widgets` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `key` VARCHAR(100) NOT NULL DEFAULT '',
  `name` VARCHAR(50) NOT NULL DEFAULT '',
  `title` VARCHAR(100) NOT NULL DEFAULT '',
  `params` VARCHAR(255) NOT NULL DEFAULT '',
  `promo` ENUM('0','1') NOT NULL DEFAULT '0',
  `enabled` ENUM('0','1') NOT NULL DEFAULT '1',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `wired_leaderboard` (
  `user_id` INT NOT NULL,
  `room_id` INT NOT NULL,
  `points` INT NOT NULL DEFAULT 0,
  `timestamp` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`user_id`, `room_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `wired_items` (
  `id` INT NOT NULL,
  `string` TEXT NOT NULL,
  `bool` ENUM('0','1') NOT NULL DEFAULT '0',
  `delay` INT NOT NULL DEFAULT 0,
  `items` TEXT NOT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `television_videos` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `video_id` VARCHAR(100) NOT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `jukebox_songs` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `length` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO `server_settings` (`variable`, `value`) VALUES
  ('camera.price.credits', '2'),
  ('camera.price.duckets', '0'),
  ('camera.price.publish.duckets', '10'),
  ('camera.photo.directory', ''),
  ('camera.photo.itemid', '0'),
  ('camera.photo.small.itemid', '0');

CREATE TABLE IF NOT EXISTS `bans` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `bantype` ENUM('user','ip','machine') NOT NULL DEFAULT 'user',
  `value` VARCHAR(255) NOT NULL,
  `reason` TEXT NOT NULL,
  `expire` DOUBLE NOT NULL DEFAULT 0,
  `added_by` VARCHAR(50) NOT NULL DEFAULT '',
  `added_date` DOUBLE NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `moderation_tickets` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `sender_id` INT NOT NULL DEFAULT 0,
  `category_id` INT NOT NULL DEFAULT 0,
  `type` INT NOT NULL DEFAULT 0,
  `reported_id` INT NOT NULL DEFAULT 0,
  `message` TEXT NOT NULL,
  `room_id` INT NOT NULL DEFAULT 0,
  `chats` TEXT NOT NULL,
  `status` ENUM('open','picked','closed') NOT NULL DEFAULT 'open',
  `moderator_id` INT NOT NULL DEFAULT 0,
  `result` INT NOT NULL DEFAULT 0,
  `timestamp` DOUBLE NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `wordfilter` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `word` VARCHAR(100) NOT NULL,
  `replacement` VARCHAR(100) NOT NULL DEFAULT 'bobba',
  `bannable` ENUM('0','1') NOT NULL DEFAULT '0',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `room_slots` (
  `room_id` INT NOT NULL,
  `slot_id` INT NOT NULL,
  `text` TEXT NOT NULL,
  PRIMARY KEY (`room_id`, `slot_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `pet_locale` (
  `key` VARCHAR(100) NOT NULL,
  `responses` TEXT NOT NULL,
  PRIMARY KEY (`key`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The keys the pets' code asks for; each caller picks one of the lines, so each needs one.
INSERT IGNORE INTO `pet_locale` (`key`, `responses`) VALUES
  ('pet.respected', 'Thanks!|*wags*'),
  ('pet16.respected', 'Thanks!'),
  ('pet.tired', 'I need a rest...|*yawns*'),
  ('pet.givehanditem', 'Yummy!|*munches*'),
  ('pet.refusehanditem', 'No, thanks.|*sniffs and turns away*');

CREATE TABLE IF NOT EXISTS `catalog_pages` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `parent_id` INT NOT NULL DEFAULT -1,
  `caption` VARCHAR(100) NOT NULL,
  `page_link` VARCHAR(100) NOT NULL DEFAULT '',
  `icon_image` INT NOT NULL DEFAULT 1,
  `enabled` ENUM('0','1') NOT NULL DEFAULT '1',
  `visible` ENUM('0','1') NOT NULL DEFAULT '1',
  `min_rank` INT NOT NULL DEFAULT 1,
  `min_vip` INT NOT NULL DEFAULT 0,
  `order_num` INT NOT NULL DEFAULT 1,
  `page_layout` VARCHAR(50) NOT NULL DEFAULT 'default_3x3',
  `page_strings_1` TEXT NOT NULL,
  `page_strings_2` TEXT NOT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `catalog_items` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `page_id` INT NOT NULL,
  `item_id` INT NOT NULL,
  `offer_id` INT NOT NULL DEFAULT -1,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `navigator_toplevel` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `name` VARCHAR(50) NOT NULL,
  `label` VARCHAR(100) NOT NULL DEFAULT '',
  `value` VARCHAR(100) NOT NULL DEFAULT '',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- view_mode: 0 list, 1 thumbnails; category_type: 0 plain, 1 and 2 the room competition's two;
-- search_allowance: 0 nothing, other numbers as the client reads them.
CREATE TABLE IF NOT EXISTS `navigator_categories` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `category` VARCHAR(50) NOT NULL,
  `category_identifier` VARCHAR(50) NOT NULL,
  `public_name` VARCHAR(100) NOT NULL,
  `can_do_actions` ENUM('0','1') NOT NULL DEFAULT '0',
  `colour` INT NOT NULL DEFAULT 0,
  `required_rank` INT NOT NULL DEFAULT 1,
  `view_mode` INT NOT NULL DEFAULT 0,
  `category_type` VARCHAR(10) NOT NULL DEFAULT '0',
  `search_allowance` VARCHAR(10) NOT NULL DEFAULT '0',
  `order_id` INT NOT NULL DEFAULT 0,
  `enabled` ENUM('0','1') NOT NULL DEFAULT '1',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The chat bubble styles a user may pick for a line (the chat manager's styles): required_right
-- empty when any user may use it; a colour with no row falls back to 0.
CREATE TABLE IF NOT EXISTS `room_chat_styles` (
  `id` INT NOT NULL,
  `name` VARCHAR(50) NOT NULL DEFAULT '',
  `required_right` VARCHAR(100) NOT NULL DEFAULT '',
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The help box web event (HelperBoxEvent) answers only while this is on.
INSERT IGNORE INTO `server_settings` (`variable`, `value`) VALUES
  ('helperbox_enabled', '1');
