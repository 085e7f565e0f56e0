-- Procedures called from Setup, BuildMusicCollection, UserMaintenance, TypeComment and SpeakComment (MariaDB).
-- Re-runnable. A caller's @RETURN_VALUE is the last parameter, OUT RETURN_VALUE INT. A parameter hides a column
-- of the same name, so such columns are qualified by an alias.

DELIMITER //

-- Settings -----------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS GetSetup //
CREATE PROCEDURE GetSetup(OUT SongPath VARCHAR(300), OUT DJCommentPath VARCHAR(300))
BEGIN
  SELECT IFNULL(MAX(st.SongPath), ''), IFNULL(MAX(st.DJCommentPath), '') INTO SongPath, DJCommentPath
    FROM Settings st WHERE st.SettingsID = 1;
END //

DROP PROCEDURE IF EXISTS SaveSetup //
CREATE PROCEDURE SaveSetup(IN PathToDJComments VARCHAR(300), IN PathToSongs VARCHAR(300))
BEGIN
  INSERT INTO Settings (SettingsID, SongPath, DJCommentPath)
    VALUES (1, TRIM(IFNULL(PathToSongs, '')), TRIM(IFNULL(PathToDJComments, '')))
    ON DUPLICATE KEY UPDATE SongPath = VALUES(SongPath), DJCommentPath = VALUES(DJCommentPath);
END //

DROP PROCEDURE IF EXISTS GetSystemPassword //
CREATE PROCEDURE GetSystemPassword(OUT InboundPassword VARCHAR(30))
BEGIN
  SELECT IFNULL(MAX(st.SystemPassword), '') INTO InboundPassword FROM Settings st WHERE st.SettingsID = 1;
END //

DROP PROCEDURE IF EXISTS SaveSystemPassword //
CREATE PROCEDURE SaveSystemPassword(IN OutboundPassword VARCHAR(30))
BEGIN
  INSERT INTO Settings (SettingsID, SystemPassword) VALUES (1, TRIM(IFNULL(OutboundPassword, '')))
    ON DUPLICATE KEY UPDATE SystemPassword = VALUES(SystemPassword);
END //

-- The comment files were deleted from disk: drop their register and every queued or playlist comment row
-- (SongID 0). The DjComments texts stay.
DROP PROCEDURE IF EXISTS DeleteAllComments //
CREATE PROCEDURE DeleteAllComments()
BEGIN
  DELETE FROM DjCommentFiles;
  DELETE FROM Queue WHERE QSongID = 0;
  DELETE FROM Playlist WHERE DSongID = 0;
  DELETE FROM UserPlaylist WHERE DSongID = 0;
END //

DROP PROCEDURE IF EXISTS ClearHistoricalPlaycount //
CREATE PROCEDURE ClearHistoricalPlaycount()
BEGIN
  UPDATE Songs SET PlayCount = 0;
  DELETE FROM PlayCountHistory;
END //

-- Users --------------------------------------------------------------------------------------------------
-- One user: runs after the grid deleted the Users row, so it removes the user's playlist. "*All": every user.
DROP PROCEDURE IF EXISTS DeleteUser //
CREATE PROCEDURE DeleteUser(IN UserSelected VARCHAR(30))
BEGIN
  DECLARE vAll BOOLEAN DEFAULT TRIM(UserSelected) = '*All';
  DELETE FROM Users WHERE vAll OR UserName = TRIM(UserSelected);
  DELETE FROM UserPlaylistMaster WHERE vAll OR UserName = TRIM(UserSelected);
  DELETE FROM UserPlaylist WHERE vAll OR DUserName = TRIM(UserSelected);
END //

-- Comments -----------------------------------------------------------------------------------------------
-- A comment row (.wav, DSongID 0) appended to a playlist, shaped as AddCommentToQueue's queue row.
DROP PROCEDURE IF EXISTS AddCommentToPlaylist //
CREATE PROCEDURE AddCommentToPlaylist(IN UserCommentName VARCHAR(150), IN PathToUserComment VARCHAR(300),
    IN AlbumCover LONGBLOB, IN AlbumCoverSmall LONGBLOB, IN Year INT, IN Guid VARCHAR(100), IN GuidSequence INT,
    IN PlaylistName VARCHAR(25), IN CurrentUser VARCHAR(30))
BEGIN
  DECLARE nm VARCHAR(25) DEFAULT TRIM(IFNULL(PlaylistName, ''));
  DECLARE usr VARCHAR(30) DEFAULT TRIM(IFNULL(CurrentUser, ''));
  INSERT INTO PlaylistMaster (PlaylistName) SELECT nm FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM PlaylistMaster m WHERE m.PlaylistName = nm);
  INSERT INTO Playlist (DPlaylistName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DGuidSequence,
      DPathToSong, DYear, DLengthInSeconds, DAlbumCover, DAlbumCoverSmall, DCurrentUser)
    SELECT nm, 0, TRIM(IFNULL(UserCommentName, '')), IF(usr = '', 'DJ Joox', usr), '', IFNULL(MAX(p.DPlayOrder), 0) + 1,
           IFNULL(NULLIF(TRIM(Guid), ''), CAST(UUID() AS CHAR(36))), IFNULL(GuidSequence, 1), TRIM(IFNULL(PathToUserComment, '')),
           IFNULL(Year, 0), 0, IFNULL(AlbumCover, ''), IFNULL(AlbumCoverSmall, ''), usr
    FROM Playlist p WHERE p.DPlaylistName = nm;
  INSERT IGNORE INTO DjCommentFiles (PathToDjComment, FoundFlag) VALUES (TRIM(IFNULL(PathToUserComment, '')), 'Y');
END //

-- Collection build ---------------------------------------------------------------------------------------
-- "F": empty the library. "U": mark every song; CheckIfSongExists unmarks those still on disk.
DROP PROCEDURE IF EXISTS ClearTables //
CREATE PROCEDURE ClearTables(IN UpdateOrFullBuild VARCHAR(1))
BEGIN
  IF UpdateOrFullBuild = 'F' THEN
    DELETE FROM Songs;
    DELETE FROM Albums;
    DELETE FROM Artists;
    DELETE FROM BuildErrors;
  ELSE
    UPDATE Songs SET RemoveFromCollection = 'Y';
  END IF;
END //

-- CO copy the play counts by path, UP write them back into the rebuilt Songs, CL and DL drop the copy.
DROP PROCEDURE IF EXISTS ManagePlayCount //
CREATE PROCEDURE ManagePlayCount(IN PlayCountAction VARCHAR(2))
BEGIN
  IF PlayCountAction IN ('CO', 'CL', 'DL') THEN
    DELETE FROM PlayCountHistory;
  END IF;
  IF PlayCountAction = 'CO' THEN
    INSERT INTO PlayCountHistory (PathToSong, PlayCount)
      SELECT s.PathToSong, MAX(s.PlayCount) FROM Songs s WHERE s.PathToSong <> '' GROUP BY s.PathToSong;
  ELSEIF PlayCountAction = 'UP' THEN
    UPDATE Songs s JOIN PlayCountHistory h ON h.PathToSong = s.PathToSong SET s.PlayCount = h.PlayCount;
  END IF;
END //

-- RV 0 = the path is in Songs: return its stored file dates and unmark it for removal. Else RV 1, dates ''.
DROP PROCEDURE IF EXISTS CheckIfSongExists //
CREATE PROCEDURE CheckIfSongExists(IN PathToSong VARCHAR(300), OUT PriorCreationDate VARCHAR(30),
    OUT PriorModifiedDate VARCHAR(30), OUT PriorLastAccessedDate VARCHAR(30), OUT RETURN_VALUE INT)
BEGIN
  SELECT IF(COUNT(*) > 0, 0, 1), IFNULL(MAX(s.CreationDate), ''), IFNULL(MAX(s.ModifiedDate), ''),
         IFNULL(MAX(s.LastAccessedDate), '')
    INTO RETURN_VALUE, PriorCreationDate, PriorModifiedDate, PriorLastAccessedDate
    FROM Songs s WHERE s.PathToSong = TRIM(PathToSong);
  UPDATE Songs s SET s.RemoveFromCollection = 'N' WHERE s.PathToSong = TRIM(PathToSong);
END //

-- The file is new or changed: drop its song row and build errors; it is read again.
DROP PROCEDURE IF EXISTS DeleteModifiedSong //
CREATE PROCEDURE DeleteModifiedSong(IN ModifiedSong VARCHAR(300))
BEGIN
  DELETE FROM Songs WHERE PathToSong = TRIM(ModifiedSong);
  DELETE FROM BuildErrors WHERE BuildErrorPath = TRIM(ModifiedSong);
END //

DROP PROCEDURE IF EXISTS CheckIfArtistExists //
CREATE PROCEDURE CheckIfArtistExists(IN strArtistToUse VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = IF(EXISTS (SELECT 1 FROM Artists a WHERE a.Artist = TRIM(strArtistToUse)), 0, 1);
END //

DROP PROCEDURE IF EXISTS AddArtist //
CREATE PROCEDURE AddArtist(IN Artist TEXT, IN DateAdded TEXT)
BEGIN
  INSERT IGNORE INTO Artists (Artist, DateAdded) VALUES (LEFT(TRIM(Artist), 100), LEFT(IFNULL(DateAdded, ''), 30));
END //

DROP PROCEDURE IF EXISTS CheckIfAlbumExists //
CREATE PROCEDURE CheckIfAlbumExists(IN strArtistToUse VARCHAR(100), IN strAlbumToUse VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = IF(EXISTS (SELECT 1 FROM Albums a WHERE a.Artist = TRIM(strArtistToUse)
                                AND a.AlbumTitle = TRIM(strAlbumToUse)), 0, 1);
END //

-- 'Y' when the name is an ID3v1 genre, else 'N'.
DROP PROCEDURE IF EXISTS CheckGenre //
CREATE PROCEDURE CheckGenre(IN GenreName VARCHAR(20), OUT GenreExists VARCHAR(1))
BEGIN
  SET GenreExists = IF(EXISTS (SELECT 1 FROM CompleteGenre g WHERE g.GenreText = TRIM(GenreName)), 'Y', 'N');
END //

DROP PROCEDURE IF EXISTS WriteBuildErrors //
CREATE PROCEDURE WriteBuildErrors(IN BuildErrorMessage VARCHAR(25), IN BuildErrorPath VARCHAR(300))
BEGIN
  INSERT INTO BuildErrors (BuildErrorMessage, BuildErrorPath)
    VALUES (TRIM(IFNULL(BuildErrorMessage, '')), TRIM(IFNULL(BuildErrorPath, '')));
END //

-- Mark and sweep of the comment-file register: clear every flag, set it for each .wav still on disk
-- (paths compared with "\" read as "/"); DeleteRemovedSongs sweeps the rest.
DROP PROCEDURE IF EXISTS ClearDjCommentFlag //
CREATE PROCEDURE ClearDjCommentFlag()
BEGIN
  UPDATE DjCommentFiles SET FoundFlag = 'N';
END //

DROP PROCEDURE IF EXISTS CheckIfDjCommentExists //
CREATE PROCEDURE CheckIfDjCommentExists(IN PathToDjComment VARCHAR(300))
BEGIN
  UPDATE DjCommentFiles f SET f.FoundFlag = 'Y'
    WHERE REPLACE(f.PathToDjComment, '\\', '/') = REPLACE(TRIM(PathToDjComment), '\\', '/');
END //

-- Drops the songs not seen in this build, points the playlist, queue and history rows at the rebuilt songs by
-- path (a full build renumbers them), drops song rows left without a song, and sweeps the comment files not found.
DROP PROCEDURE IF EXISTS DeleteRemovedSongs //
CREATE PROCEDURE DeleteRemovedSongs()
BEGIN
  DELETE FROM Songs WHERE RemoveFromCollection = 'Y';
  UPDATE Queue q JOIN Songs s ON s.PathToSong = q.QPathToSong SET q.QSongID = s.UniqueID WHERE q.QSongID <> 0;
  UPDATE Playlist p JOIN Songs s ON s.PathToSong = p.DPathToSong SET p.DSongID = s.UniqueID WHERE p.DSongID <> 0;
  UPDATE UserPlaylist p JOIN Songs s ON s.PathToSong = p.DPathToSong SET p.DSongID = s.UniqueID WHERE p.DSongID <> 0;
  UPDATE SongHistory h JOIN Songs s ON s.PathToSong = h.SHPathToSong SET h.SHSongID = s.UniqueID;
  DELETE FROM Queue WHERE QSongID <> 0 AND QPathToSong NOT IN (SELECT PathToSong FROM Songs);
  DELETE FROM Playlist WHERE DSongID <> 0 AND DPathToSong NOT IN (SELECT PathToSong FROM Songs);
  DELETE FROM UserPlaylist WHERE DSongID <> 0 AND DPathToSong NOT IN (SELECT PathToSong FROM Songs);
  DELETE FROM BuildErrors WHERE BuildErrorPath NOT IN (SELECT PathToSong FROM Songs);
  DELETE FROM Queue WHERE QSongID = 0 AND REPLACE(QPathToSong, '\\', '/') IN
    (SELECT REPLACE(PathToDjComment, '\\', '/') FROM DjCommentFiles WHERE FoundFlag = 'N');
  DELETE FROM Playlist WHERE DSongID = 0 AND REPLACE(DPathToSong, '\\', '/') IN
    (SELECT REPLACE(PathToDjComment, '\\', '/') FROM DjCommentFiles WHERE FoundFlag = 'N');
  DELETE FROM UserPlaylist WHERE DSongID = 0 AND REPLACE(DPathToSong, '\\', '/') IN
    (SELECT REPLACE(PathToDjComment, '\\', '/') FROM DjCommentFiles WHERE FoundFlag = 'N');
  DELETE FROM DjCommentFiles WHERE FoundFlag = 'N';
END //

-- Artists, albums, genres and decades no song refers to any more.
DROP PROCEDURE IF EXISTS DeleteRemovedArtistGenreDecade //
CREATE PROCEDURE DeleteRemovedArtistGenreDecade()
BEGIN
  DELETE FROM Artists WHERE Artist NOT IN (SELECT s.Artist FROM Songs s);
  DELETE FROM Albums WHERE NOT EXISTS (SELECT 1 FROM Songs s WHERE s.Artist = Albums.Artist AND s.AlbumTitle = Albums.AlbumTitle);
  DELETE FROM Genre WHERE GenreName NOT IN (SELECT s.Genre FROM Songs s);
  DELETE FROM Decade WHERE Decade NOT IN (SELECT s.Decade FROM Songs s);
END //

-- Genre and Decade (spoken as its code, e.g. "1980s"; unknown "0s" left out) from the songs.
DROP PROCEDURE IF EXISTS LoadGenreTable //
CREATE PROCEDURE LoadGenreTable()
BEGIN
  DELETE FROM Genre;
  INSERT IGNORE INTO Genre (GenreName) SELECT DISTINCT TRIM(s.Genre) FROM Songs s WHERE TRIM(s.Genre) <> '';
END //

DROP PROCEDURE IF EXISTS LoadDecadeTable //
CREATE PROCEDURE LoadDecadeTable()
BEGIN
  DELETE FROM Decade;
  INSERT IGNORE INTO Decade (Decade, DecadeDescription)
    SELECT DISTINCT TRIM(s.Decade), TRIM(s.Decade) FROM Songs s WHERE TRIM(s.Decade) NOT IN ('', '0s');
END //

-- Playlist-builder filters refilled unticked.
DROP PROCEDURE IF EXISTS LoadPlaylistTables //
CREATE PROCEDURE LoadPlaylistTables()
BEGIN
  DELETE FROM PlaylistArtist;
  DELETE FROM PlaylistGenre;
  DELETE FROM PlaylistDecade;
  INSERT IGNORE INTO PlaylistArtist (ArtistFlag, Artist) SELECT DISTINCT FALSE, s.Artist FROM Songs s WHERE s.Artist <> '';
  INSERT IGNORE INTO PlaylistGenre (GenreFlag, Genre) SELECT DISTINCT FALSE, s.Genre FROM Songs s WHERE s.Genre <> '';
  INSERT IGNORE INTO PlaylistDecade (DecadeFlag, Decade) SELECT DISTINCT FALSE, s.Decade FROM Songs s WHERE s.Decade <> '';
END //

-- Auto-DJ filters: values gone from Songs dropped, new ones added unticked, ticks kept.
DROP PROCEDURE IF EXISTS LoadAutoDjTables //
CREATE PROCEDURE LoadAutoDjTables()
BEGIN
  DELETE FROM AutoDJFilterArtists WHERE Artist NOT IN (SELECT s.Artist FROM Songs s);
  DELETE FROM AutoDJFilterGenres WHERE Genre NOT IN (SELECT s.Genre FROM Songs s);
  DELETE FROM AutoDJFilterDecades WHERE Decade NOT IN (SELECT s.Decade FROM Songs s);
  INSERT IGNORE INTO AutoDJFilterArtists (ArtistFlag, Artist) SELECT DISTINCT FALSE, s.Artist FROM Songs s WHERE s.Artist <> '';
  INSERT IGNORE INTO AutoDJFilterGenres (GenreFlag, Genre) SELECT DISTINCT FALSE, s.Genre FROM Songs s WHERE s.Genre <> '';
  INSERT IGNORE INTO AutoDJFilterDecades (DecadeFlag, Decade) SELECT DISTINCT FALSE, s.Decade FROM Songs s WHERE s.Decade <> '';
END //

DELIMITER ;
