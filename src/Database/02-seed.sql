-- DjJoox seed rows: the plainest set with which the program starts and every setting has a value. Re-runnable.

INSERT IGNORE INTO UserOptions (OptionNumber, OptionDescription, OptionFlag, OptionValue) VALUES
  (1, 'Use auto DJ', FALSE, 0),
  (2, 'Clear queue on exit', FALSE, 0),
  (3, 'Use random DJ comments (every N songs)', FALSE, 0),
  (4, 'Use welcome message', TRUE, 0),
  (5, 'Scroll welcome message', FALSE, 0),
  (6, 'Use password', FALSE, 0),
  (7, 'Allow duplicate songs in queue', FALSE, 0),
  (8, 'Save play count history', TRUE, 0),
  (9, 'Set maximum number of songs in queue', TRUE, 100),
  (10, 'Limit number of songs by artist in queue', FALSE, 5),
  (19, 'Number of most popular songs', FALSE, 20),
  (46, 'Number of recently added albums', FALSE, 10);

INSERT IGNORE INTO ScreenElements (OptionNumber, OptionDescription, OptionFlag) VALUES
  (1, 'RandomSong', TRUE), (2, 'Options', TRUE), (3, 'Shuffle', TRUE), (4, 'Queue', TRUE),
  (5, 'SkipSong', TRUE), (6, 'ArtistInfo', TRUE), (7, 'SongInfo', TRUE), (8, 'AlbumInfo', TRUE),
  (9, 'YearInfo', TRUE), (10, 'TimeRemainingForCurrentSong', TRUE), (11, 'TimeRemainingInQueue', TRUE),
  (12, 'SongsRemainingInQueue', TRUE), (13, 'Play', TRUE), (14, 'RestartSong', TRUE), (15, 'Mute', TRUE),
  (16, 'VolumeTrackbar', TRUE), (17, 'SongProgressTrackbar', TRUE), (18, 'Dedications', TRUE),
  (19, 'MostPopularSongs', TRUE), (20, 'Search', TRUE), (21, 'MoveDownInQueue', TRUE), (22, 'MoveUpInQueue', TRUE),
  (23, 'AddAlbumToQueue', TRUE), (24, 'MoveToTopQueue', TRUE), (25, 'RemoveSongFromQueue', TRUE),
  (26, 'PlayNow', TRUE), (27, 'ClearQueue', TRUE), (28, 'AddMostPopularSongs', TRUE), (29, 'SongLyrics', TRUE),
  (30, 'Requests', TRUE), (31, 'RecentlyAddedAlbums', TRUE), (32, 'SongHistory', TRUE), (33, 'Playlist', TRUE),
  (34, 'UserPlaylist', TRUE), (35, 'AddPlaylistToQueue', TRUE), (36, 'AddUserPlaylistToQueue', TRUE),
  (37, 'AddSongHistoryToQueue', TRUE), (38, 'GenreInfo', TRUE), (39, 'PlayCountInfo', TRUE), (40, 'Artists', TRUE),
  (41, 'LogIn', TRUE), (42, 'LogOut', TRUE), (43, 'EditUserPlaylist', TRUE), (44, 'Like', TRUE);

INSERT IGNORE INTO AutoDJType (OptionNumber, OptionDescription, OptionFlag) VALUES
  (1, 'ArtistGenreDecade', FALSE), (2, 'Playlist', FALSE), (3, 'Random', TRUE), (4, 'MostPopularSongs', FALSE),
  (5, 'SongHistory', FALSE), (6, 'SongFromUser', FALSE), (7, 'SuggestedSongForUser', FALSE);

-- Plain colours: Red/Green/BlueHex for headers, even rows and text boxes; the Dark triple for odd rows.
INSERT IGNORE INTO ColorSchemes (ColorSchemeName, RedHex, GreenHex, BlueHex, DarkRedHex, DarkGreenHex, DarkBlueHex) VALUES
  ('Blue', 'B0', 'C4', 'DE', '46', '82', 'B4'),
  ('Green', '98', 'FB', '98', '2E', '8B', '57'),
  ('Gray', 'D3', 'D3', 'D3', '69', '69', '69');

-- Folders empty (Setup asks for them), no system password, auto DJ off.
INSERT IGNORE INTO Settings (SettingsID, SongPath, DJCommentPath, SystemPassword, VolumeLevel, WelcomeMessage, AutoDjMinutes,
    DjCommentVoice, AutoDJPlaylist, AutoDJUserPlaylist, AutoDJSuggestedSongForUser, NumberOfSongsPlayed, ColorSchemeName)
  VALUES (1, '', '', '', 50, 'Welcome to Dj Joox', 0, '', '', '', '', 0, 'Blue');

-- The phrases the speech grammars of Jukebox.CreateVoiceCommands accept, in the order they are built.
INSERT IGNORE INTO VoiceCommands (CommandSequence, Command) VALUES
  (1, 'Joox play a song for <user>'),
  (2, 'Joox play a song from playlist <playlist>'),
  (3, 'Joox play a song from the <decade>'),
  (4, 'Joox play some <genre>'),
  (5, 'Joox play a song from the artist <artist>'),
  (6, 'Joox play a song from the album <album>'),
  (7, 'Joox play the album <album>'),
  (8, 'Joox play the song <song>'),
  (9, 'Joox play a song from the Year <year>'),
  (10, 'Joox play the most popular song'),
  (11, 'Joox Play a random song'),
  (12, 'Joox suggest a song for <user>'),
  (13, 'Joox play the <Ten..Hundred> most popular songs'),
  (14, 'Joox play the <Ten..Hundred> most popular songs by <artist>'),
  (15, 'Joox Play this song again'),
  (16, 'Joox Skip this song');

-- ID3v1 genres 0-79 and the Winamp extensions 80-125, keyed by the byte padded to 2 digits.
INSERT IGNORE INTO CompleteGenre (GenreNumber, GenreText) VALUES
  ('00','Blues'), ('01','Classic Rock'), ('02','Country'), ('03','Dance'), ('04','Disco'), ('05','Funk'),
  ('06','Grunge'), ('07','Hip-Hop'), ('08','Jazz'), ('09','Metal'), ('10','New Age'), ('11','Oldies'),
  ('12','Other'), ('13','Pop'), ('14','R&B'), ('15','Rap'), ('16','Reggae'), ('17','Rock'),
  ('18','Techno'), ('19','Industrial'), ('20','Alternative'), ('21','Ska'), ('22','Death Metal'), ('23','Pranks'),
  ('24','Soundtrack'), ('25','Euro-Techno'), ('26','Ambient'), ('27','Trip-Hop'), ('28','Vocal'), ('29','Jazz+Funk'),
  ('30','Fusion'), ('31','Trance'), ('32','Classical'), ('33','Instrumental'), ('34','Acid'), ('35','House'),
  ('36','Game'), ('37','Sound Clip'), ('38','Gospel'), ('39','Noise'), ('40','AlternRock'), ('41','Bass'),
  ('42','Soul'), ('43','Punk'), ('44','Space'), ('45','Meditative'), ('46','Instrumental Pop'), ('47','Instrumental Rock'),
  ('48','Ethnic'), ('49','Gothic'), ('50','Darkwave'), ('51','Techno-Industrial'), ('52','Electronic'), ('53','Pop-Folk'),
  ('54','Eurodance'), ('55','Dream'), ('56','Southern Rock'), ('57','Comedy'), ('58','Cult'), ('59','Gangsta'),
  ('60','Top 40'), ('61','Christian Rap'), ('62','Pop/Funk'), ('63','Jungle'), ('64','Native American'), ('65','Cabaret'),
  ('66','New Wave'), ('67','Psychadelic'), ('68','Rave'), ('69','Showtunes'), ('70','Trailer'), ('71','Lo-Fi'),
  ('72','Tribal'), ('73','Acid Punk'), ('74','Acid Jazz'), ('75','Polka'), ('76','Retro'), ('77','Musical'),
  ('78','Rock & Roll'), ('79','Hard Rock'), ('80','Folk'), ('81','Folk-Rock'), ('82','National Folk'), ('83','Swing'),
  ('84','Fast Fusion'), ('85','Bebob'), ('86','Latin'), ('87','Revival'), ('88','Celtic'), ('89','Bluegrass'),
  ('90','Avantgarde'), ('91','Gothic Rock'), ('92','Progressive Rock'), ('93','Psychedelic Rock'), ('94','Symphonic Rock'), ('95','Slow Rock'),
  ('96','Big Band'), ('97','Chorus'), ('98','Easy Listening'), ('99','Acoustic'), ('100','Humour'), ('101','Speech'),
  ('102','Chanson'), ('103','Opera'), ('104','Chamber Music'), ('105','Sonata'), ('106','Symphony'), ('107','Booty Bass'),
  ('108','Primus'), ('109','Porn Groove'), ('110','Satire'), ('111','Slow Jam'), ('112','Club'), ('113','Tango'),
  ('114','Samba'), ('115','Folklore'), ('116','Ballad'), ('117','Power Ballad'), ('118','Rhythmic Soul'), ('119','Freestyle'),
  ('120','Duet'), ('121','Punk Rock'), ('122','Drum Solo'), ('123','A capella'), ('124','Euro-House'), ('125','Dance Hall');
