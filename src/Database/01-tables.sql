-- DjJoox schema (MariaDB 10.11): every table and column the code touches. Re-runnable.
-- Flags read as "True"/"False" through Convert.ToString are BOOLEAN (TINYINT(1), read back as System.Boolean).

-- Library ------------------------------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS Songs (
  UniqueID INT AUTO_INCREMENT PRIMARY KEY,
  Artist VARCHAR(100) NOT NULL DEFAULT '',
  AlbumTitle VARCHAR(100) NOT NULL DEFAULT '',
  Song VARCHAR(150) NOT NULL DEFAULT '',
  Decade VARCHAR(6) NOT NULL DEFAULT '',
  Year INT NOT NULL DEFAULT 0,
  Genre VARCHAR(20) NOT NULL DEFAULT '',
  Track INT NOT NULL DEFAULT 0,
  Lyrics TEXT,
  PlayCount INT NOT NULL DEFAULT 0,
  LengthInSeconds INT NOT NULL DEFAULT 0,
  FormattedLength VARCHAR(10) NOT NULL DEFAULT '',
  PathToSong VARCHAR(300) NOT NULL DEFAULT '',
  DateAdded VARCHAR(30) NOT NULL DEFAULT '',
  RemoveFromCollection CHAR(1) NOT NULL DEFAULT 'N',
  AlbumCover LONGBLOB,
  AlbumCoverSmall LONGBLOB,
  CreationDate VARCHAR(30) NOT NULL DEFAULT '',
  ModifiedDate VARCHAR(30) NOT NULL DEFAULT '',
  LastAccessedDate VARCHAR(30) NOT NULL DEFAULT '',
  KEY ixSongsPath (PathToSong),
  KEY ixSongsArtist (Artist, AlbumTitle)
);

CREATE TABLE IF NOT EXISTS Albums (
  AlbumNumber INT AUTO_INCREMENT PRIMARY KEY,
  Artist VARCHAR(100) NOT NULL DEFAULT '',
  AlbumTitle VARCHAR(100) NOT NULL DEFAULT '',
  AlbumGenre VARCHAR(20) NOT NULL DEFAULT '',
  AlbumDecade VARCHAR(6) NOT NULL DEFAULT '',
  AlbumCover LONGBLOB,
  AlbumCoverSmall LONGBLOB,
  DateAdded VARCHAR(30) NOT NULL DEFAULT '',
  RecentlyAddedAlbum CHAR(1) NOT NULL DEFAULT 'N',
  KEY ixAlbumsArtist (Artist, AlbumTitle)
);

CREATE TABLE IF NOT EXISTS Artists (
  Artist VARCHAR(100) NOT NULL PRIMARY KEY,
  DateAdded VARCHAR(30) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS Genre (
  GenreName VARCHAR(20) NOT NULL PRIMARY KEY
);

-- Decade: the Songs.Decade code ("1980s") and the text spoken in "Joox play a song from the <DecadeDescription>".
CREATE TABLE IF NOT EXISTS Decade (
  Decade VARCHAR(6) NOT NULL PRIMARY KEY,
  DecadeDescription VARCHAR(30) NOT NULL DEFAULT ''
);

-- ID3v1 genre list; GenreNumber is text "00".."09","10".."125" (the byte padded to 2 digits).
CREATE TABLE IF NOT EXISTS CompleteGenre (
  GenreNumber VARCHAR(3) NOT NULL PRIMARY KEY,
  GenreText VARCHAR(30) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS BuildErrors (
  BuildErrorNumber INT AUTO_INCREMENT PRIMARY KEY,
  BuildErrorMessage VARCHAR(25) NOT NULL DEFAULT '',
  BuildErrorPath VARCHAR(300) NOT NULL DEFAULT ''
);

-- Queue: every column GetSong reads as int or byte[] is NOT NULL.
CREATE TABLE IF NOT EXISTS Queue (
  QUniqueID INT AUTO_INCREMENT PRIMARY KEY,
  QPlayOrder INT NOT NULL DEFAULT 0,
  QGuid VARCHAR(100) NOT NULL DEFAULT '',
  QGuidSequence INT NOT NULL DEFAULT 0,
  QSongID INT NOT NULL DEFAULT 0,
  QSong VARCHAR(150) NOT NULL DEFAULT '',
  QArtist VARCHAR(100) NOT NULL DEFAULT '',
  QAlbumTitle VARCHAR(100) NOT NULL DEFAULT '',
  QYear INT NOT NULL DEFAULT 0,
  QLengthInSeconds INT NOT NULL DEFAULT 0,
  QPathToSong VARCHAR(300) NOT NULL DEFAULT '',
  QLyrics TEXT,
  QAlbumCover LONGBLOB NOT NULL DEFAULT '',
  QAlbumCoverSmall LONGBLOB NOT NULL DEFAULT '',
  QGenre VARCHAR(20) NOT NULL DEFAULT '',
  QPlayCount INT NOT NULL DEFAULT 0,
  QCurrentUser VARCHAR(30) NOT NULL DEFAULT '',
  KEY ixQueuePlayOrder (QPlayOrder),
  KEY ixQueueGuid (QGuid)
);

-- Playlists ----------------------------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS PlaylistMaster (
  PlaylistNumber INT AUTO_INCREMENT PRIMARY KEY,
  PlaylistName VARCHAR(25) NOT NULL DEFAULT ''
);

-- Song rows take their other Queue columns from Songs (DSongID); comment rows (DSongID 0) keep them here.
CREATE TABLE IF NOT EXISTS Playlist (
  DUniqueID INT AUTO_INCREMENT PRIMARY KEY,
  DPlaylistName VARCHAR(25) NOT NULL DEFAULT '',
  DSongID INT NOT NULL DEFAULT 0,
  DSong VARCHAR(150) NOT NULL DEFAULT '',
  DArtist VARCHAR(100) NOT NULL DEFAULT '',
  DAlbumTitle VARCHAR(100) NOT NULL DEFAULT '',
  DPlayOrder INT NOT NULL DEFAULT 0,
  DGuid VARCHAR(100) NOT NULL DEFAULT '',
  DGuidSequence INT NOT NULL DEFAULT 0,
  DPathToSong VARCHAR(300) NOT NULL DEFAULT '',
  DYear INT NOT NULL DEFAULT 0,
  DLengthInSeconds INT NOT NULL DEFAULT 0,
  DAlbumCover LONGBLOB NOT NULL DEFAULT '',
  DAlbumCoverSmall LONGBLOB NOT NULL DEFAULT '',
  DCurrentUser VARCHAR(30) NOT NULL DEFAULT '',
  KEY ixPlaylistName (DPlaylistName, DPlayOrder)
);

CREATE TABLE IF NOT EXISTS UserPlaylistMaster (
  UserPlaylistNumber INT AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(30) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS UserPlaylist (
  DUniqueID INT AUTO_INCREMENT PRIMARY KEY,
  DUserName VARCHAR(30) NOT NULL DEFAULT '',
  DSongID INT NOT NULL DEFAULT 0,
  DSong VARCHAR(150) NOT NULL DEFAULT '',
  DArtist VARCHAR(100) NOT NULL DEFAULT '',
  DAlbumTitle VARCHAR(100) NOT NULL DEFAULT '',
  DPlayOrder INT NOT NULL DEFAULT 0,
  DGuid VARCHAR(100) NOT NULL DEFAULT '',
  DGuidSequence INT NOT NULL DEFAULT 0,
  DPathToSong VARCHAR(300) NOT NULL DEFAULT '',
  DYear INT NOT NULL DEFAULT 0,
  DLengthInSeconds INT NOT NULL DEFAULT 0,
  DAlbumCover LONGBLOB NOT NULL DEFAULT '',
  DAlbumCoverSmall LONGBLOB NOT NULL DEFAULT '',
  DCurrentUser VARCHAR(30) NOT NULL DEFAULT '',
  KEY ixUserPlaylistName (DUserName, DPlayOrder)
);

-- Users, options, screen -----------------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS Users (
  UserName VARCHAR(30) NOT NULL PRIMARY KEY,
  Password VARCHAR(30) NOT NULL DEFAULT '',
  CurrentlyLoggedIn BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE IF NOT EXISTS UserOptions (
  OptionNumber INT NOT NULL PRIMARY KEY,
  OptionDescription VARCHAR(60) NOT NULL DEFAULT '',
  OptionFlag BOOLEAN NOT NULL DEFAULT FALSE,
  OptionValue INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS ScreenElements (
  OptionNumber INT NOT NULL PRIMARY KEY,
  OptionDescription VARCHAR(60) NOT NULL DEFAULT '',
  OptionFlag BOOLEAN NOT NULL DEFAULT TRUE
);

-- Rows 1-7: ArtistGenreDecade, Playlist, Random, MostPopularSongs, SongHistory, SongFromUser, SuggestedSongForUser.
CREATE TABLE IF NOT EXISTS AutoDJType (
  OptionNumber INT NOT NULL PRIMARY KEY,
  OptionDescription VARCHAR(60) NOT NULL DEFAULT '',
  OptionFlag BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE IF NOT EXISTS ColorSchemes (
  ColorSchemeName VARCHAR(30) NOT NULL PRIMARY KEY,
  RedHex CHAR(2) NOT NULL DEFAULT '00',
  GreenHex CHAR(2) NOT NULL DEFAULT '00',
  BlueHex CHAR(2) NOT NULL DEFAULT '00',
  DarkRedHex CHAR(2) NOT NULL DEFAULT '00',
  DarkGreenHex CHAR(2) NOT NULL DEFAULT '00',
  DarkBlueHex CHAR(2) NOT NULL DEFAULT '00'
);

-- One row, SettingsID = 1.
CREATE TABLE IF NOT EXISTS Settings (
  SettingsID INT NOT NULL PRIMARY KEY,
  SongPath VARCHAR(300) NOT NULL DEFAULT '',
  DJCommentPath VARCHAR(300) NOT NULL DEFAULT '',
  SystemPassword VARCHAR(30) NOT NULL DEFAULT '',
  VolumeLevel INT NOT NULL DEFAULT 50,
  WelcomeMessage VARCHAR(100) NOT NULL DEFAULT '',
  AutoDjMinutes INT NOT NULL DEFAULT 0,
  DjCommentVoice VARCHAR(200) NOT NULL DEFAULT '',
  AutoDJPlaylist VARCHAR(25) NOT NULL DEFAULT '',
  AutoDJUserPlaylist VARCHAR(30) NOT NULL DEFAULT '',
  AutoDJSuggestedSongForUser VARCHAR(30) NOT NULL DEFAULT '',
  NumberOfSongsPlayed INT NOT NULL DEFAULT 0,
  ColorSchemeName VARCHAR(30) NOT NULL DEFAULT ''
);

-- Auto-DJ and playlist-builder filters (name column is the key the grids' builders update by) ---------
CREATE TABLE IF NOT EXISTS AutoDJFilterArtists (
  ArtistFlag BOOLEAN NOT NULL DEFAULT FALSE,
  Artist VARCHAR(100) NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS AutoDJFilterGenres (
  GenreFlag BOOLEAN NOT NULL DEFAULT FALSE,
  Genre VARCHAR(20) NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS AutoDJFilterDecades (
  DecadeFlag BOOLEAN NOT NULL DEFAULT FALSE,
  Decade VARCHAR(6) NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS PlaylistArtist (
  ArtistFlag BOOLEAN NOT NULL DEFAULT FALSE,
  Artist VARCHAR(100) NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS PlaylistGenre (
  GenreFlag BOOLEAN NOT NULL DEFAULT FALSE,
  Genre VARCHAR(20) NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS PlaylistDecade (
  DecadeFlag BOOLEAN NOT NULL DEFAULT FALSE,
  Decade VARCHAR(6) NOT NULL PRIMARY KEY
);

-- History and play counts ------------------------------------------------------------------------------
-- SHDatePlayed is "yyyy/MM/dd" text, so it sorts and compares as a date.
CREATE TABLE IF NOT EXISTS SongHistory (
  SHUniqueID INT AUTO_INCREMENT PRIMARY KEY,
  SHSong VARCHAR(150) NOT NULL DEFAULT '',
  SHArtist VARCHAR(100) NOT NULL DEFAULT '',
  SHAlbumTitle VARCHAR(100) NOT NULL DEFAULT '',
  SHSongID INT NOT NULL DEFAULT 0,
  SHDatePlayed CHAR(10) NOT NULL DEFAULT '',
  SHPathToSong VARCHAR(300) NOT NULL DEFAULT '',
  SHGenre VARCHAR(20) NOT NULL DEFAULT '',
  SHYear INT NOT NULL DEFAULT 0,
  SHDecade VARCHAR(6) NOT NULL DEFAULT '',
  KEY ixSongHistoryDate (SHDatePlayed)
);

CREATE TABLE IF NOT EXISTS PlayCountHistory (
  PathToSong VARCHAR(300) NOT NULL PRIMARY KEY,
  PlayCount INT NOT NULL DEFAULT 0
);

-- Comments -----------------------------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS DjComments (
  DjCommentNumber INT AUTO_INCREMENT PRIMARY KEY,
  DjComment VARCHAR(1000) NOT NULL DEFAULT ''
);

-- Register of DJ-comment .wav files queued (FoundFlag 'Y'/'N' for the build's mark and sweep).
CREATE TABLE IF NOT EXISTS DjCommentFiles (
  PathToDjComment VARCHAR(300) NOT NULL PRIMARY KEY,
  FoundFlag CHAR(1) NOT NULL DEFAULT 'Y'
);

CREATE TABLE IF NOT EXISTS Requests (
  UniqueID INT AUTO_INCREMENT PRIMARY KEY,
  Song VARCHAR(150) NOT NULL DEFAULT '',
  Artist VARCHAR(100) NOT NULL DEFAULT '',
  AlbumTitle VARCHAR(100) NOT NULL DEFAULT '',
  DateAdded VARCHAR(30) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS Voices (
  VoiceIndex INT NOT NULL DEFAULT 0,
  VoiceDescription VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS VoiceCommands (
  CommandSequence INT NOT NULL PRIMARY KEY,
  Command VARCHAR(200) NOT NULL DEFAULT ''
);
