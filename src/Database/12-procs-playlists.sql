-- Procedures called from Playlist, UserPlaylist, EditPlaylist, EditUserPlaylist, PlaylistByArtistGenreDecade,
-- MaintainPlaylists, MaintainUserPlaylists and CommonAddSongToPlaylist (MariaDB). Re-runnable.
-- Rows of one guid group (a dedication comment and its song) stay together and in DPlayOrder order; a row with an
-- empty DGuid is a group by itself. A parameter hides a column of the same name, so such columns are qualified.

DELIMITER //

-- Appends a song (details from Songs) to a playlist, creating the playlist if needed.
-- RV 4 added, 5 already in it, 0 song unknown.
DROP PROCEDURE IF EXISTS AddSongToPlaylist //
CREATE PROCEDURE AddSongToPlaylist(IN SongID INT, IN Guid VARCHAR(100), IN GuidSequence INT, IN PlaylistName VARCHAR(25),
    IN PathToSong VARCHAR(300), OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(25) DEFAULT TRIM(IFNULL(PlaylistName, ''));
  INSERT INTO PlaylistMaster (PlaylistName) SELECT nm FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM PlaylistMaster m WHERE m.PlaylistName = nm);
  IF EXISTS (SELECT 1 FROM Playlist WHERE DPlaylistName = nm AND DSongID = SongID) THEN
    SET RETURN_VALUE = 5;
  ELSE
    INSERT INTO Playlist (DPlaylistName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DGuidSequence,
        DPathToSong, DYear, DLengthInSeconds)
      SELECT nm, s.UniqueID, s.Song, s.Artist, s.AlbumTitle,
             (SELECT IFNULL(MAX(DPlayOrder), 0) + 1 FROM Playlist WHERE DPlaylistName = nm),
             IFNULL(NULLIF(TRIM(Guid), ''), CAST(UUID() AS CHAR(36))), IFNULL(GuidSequence, 0),
             IFNULL(NULLIF(TRIM(PathToSong), ''), s.PathToSong), s.Year, s.LengthInSeconds
      FROM Songs s WHERE s.UniqueID = SongID;
    SET RETURN_VALUE = IF(ROW_COUNT() > 0, 4, 0);
  END IF;
END //

-- Appends the playlist to the Queue in DPlayOrder order, each guid group under a new queue guid. RV 0 = added.
DROP PROCEDURE IF EXISTS AddPlaylistToQueue //
CREATE PROCEDURE AddPlaylistToQueue(IN PlaylistName VARCHAR(25), OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(25) DEFAULT TRIM(IFNULL(PlaylistName, ''));
  DECLARE g CHAR(36) DEFAULT UUID();
  DECLARE mx INT DEFAULT (SELECT IFNULL(MAX(QPlayOrder), 0) FROM Queue);
  INSERT INTO Queue (QPlayOrder, QGuid, QGuidSequence, QSongID, QSong, QArtist, QAlbumTitle, QYear, QLengthInSeconds,
      QPathToSong, QLyrics, QAlbumCover, QAlbumCoverSmall, QGenre, QPlayCount, QCurrentUser)
    SELECT mx + ROW_NUMBER() OVER (ORDER BY p.DPlayOrder, p.DUniqueID),
           IF(p.DGuid = '', CAST(UUID() AS CHAR(36)), CONCAT(p.DGuid, '/', g)),
           ROW_NUMBER() OVER (PARTITION BY p.DGuid ORDER BY p.DPlayOrder, p.DUniqueID),
           p.DSongID, IFNULL(s.Song, p.DSong), IFNULL(s.Artist, p.DArtist), IFNULL(s.AlbumTitle, p.DAlbumTitle),
           IFNULL(s.Year, p.DYear), IFNULL(s.LengthInSeconds, p.DLengthInSeconds), IFNULL(s.PathToSong, p.DPathToSong),
           IFNULL(s.Lyrics, ''), IFNULL(s.AlbumCover, p.DAlbumCover), IFNULL(s.AlbumCoverSmall, p.DAlbumCoverSmall),
           IFNULL(s.Genre, ''), IFNULL(s.PlayCount, 0), p.DCurrentUser
    FROM Playlist p LEFT JOIN Songs s ON s.UniqueID = p.DSongID AND p.DSongID <> 0
    WHERE p.DPlaylistName = nm AND (p.DSongID = 0 OR s.UniqueID IS NOT NULL);
  SET RETURN_VALUE = IF(ROW_COUNT() > 0, 0, 1);
END //

-- As AddPlaylistToQueue, from the user's playlist.
DROP PROCEDURE IF EXISTS AddUserPlaylistToQueue //
CREATE PROCEDURE AddUserPlaylistToQueue(IN UserPlaylistName VARCHAR(30), OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(30) DEFAULT TRIM(IFNULL(UserPlaylistName, ''));
  DECLARE g CHAR(36) DEFAULT UUID();
  DECLARE mx INT DEFAULT (SELECT IFNULL(MAX(QPlayOrder), 0) FROM Queue);
  INSERT INTO Queue (QPlayOrder, QGuid, QGuidSequence, QSongID, QSong, QArtist, QAlbumTitle, QYear, QLengthInSeconds,
      QPathToSong, QLyrics, QAlbumCover, QAlbumCoverSmall, QGenre, QPlayCount, QCurrentUser)
    SELECT mx + ROW_NUMBER() OVER (ORDER BY p.DPlayOrder, p.DUniqueID),
           IF(p.DGuid = '', CAST(UUID() AS CHAR(36)), CONCAT(p.DGuid, '/', g)),
           ROW_NUMBER() OVER (PARTITION BY p.DGuid ORDER BY p.DPlayOrder, p.DUniqueID),
           p.DSongID, IFNULL(s.Song, p.DSong), IFNULL(s.Artist, p.DArtist), IFNULL(s.AlbumTitle, p.DAlbumTitle),
           IFNULL(s.Year, p.DYear), IFNULL(s.LengthInSeconds, p.DLengthInSeconds), IFNULL(s.PathToSong, p.DPathToSong),
           IFNULL(s.Lyrics, ''), IFNULL(s.AlbumCover, p.DAlbumCover), IFNULL(s.AlbumCoverSmall, p.DAlbumCoverSmall),
           IFNULL(s.Genre, ''), IFNULL(s.PlayCount, 0), p.DCurrentUser
    FROM UserPlaylist p LEFT JOIN Songs s ON s.UniqueID = p.DSongID AND p.DSongID <> 0
    WHERE p.DUserName = nm AND (p.DSongID = 0 OR s.UniqueID IS NOT NULL);
  SET RETURN_VALUE = IF(ROW_COUNT() > 0, 0, 1);
END //

-- DPlayOrder 1..n in the current order.
DROP PROCEDURE IF EXISTS RenumberPlaylistPlayOrder //
CREATE PROCEDURE RenumberPlaylistPlayOrder(IN PlaylistName VARCHAR(25))
BEGIN
  SET @n := 0;
  UPDATE Playlist SET DPlayOrder = (@n := @n + 1) WHERE DPlaylistName = TRIM(PlaylistName) ORDER BY DPlayOrder, DUniqueID;
END //

DROP PROCEDURE IF EXISTS RenumberUserPlaylistPlayOrder //
CREATE PROCEDURE RenumberUserPlaylistPlayOrder(IN UserPlaylistName VARCHAR(30))
BEGIN
  SET @n := 0;
  UPDATE UserPlaylist SET DPlayOrder = (@n := @n + 1) WHERE DUserName = TRIM(UserPlaylistName) ORDER BY DPlayOrder, DUniqueID;
END //

-- "SH": shuffle the guid groups; rows of a group keep their order.
DROP PROCEDURE IF EXISTS ManagePlaylist //
CREATE PROCEDURE ManagePlaylist(IN PlaylistAction VARCHAR(2), IN PlaylistName VARCHAR(25))
BEGIN
  IF PlaylistAction = 'SH' THEN
    SET @n := 0, @salt := RAND();
    UPDATE Playlist SET DPlayOrder = (@n := @n + 1) WHERE DPlaylistName = TRIM(PlaylistName)
      ORDER BY MD5(CONCAT(IF(DGuid = '', DUniqueID, DGuid), @salt)), DPlayOrder, DUniqueID;
  END IF;
END //

DROP PROCEDURE IF EXISTS ManageUserPlaylist //
CREATE PROCEDURE ManageUserPlaylist(IN UserPlaylistAction VARCHAR(2), IN UserPlaylistName VARCHAR(30))
BEGIN
  IF UserPlaylistAction = 'SH' THEN
    SET @n := 0, @salt := RAND();
    UPDATE UserPlaylist SET DPlayOrder = (@n := @n + 1) WHERE DUserName = TRIM(UserPlaylistName)
      ORDER BY MD5(CONCAT(IF(DGuid = '', DUniqueID, DGuid), @salt)), DPlayOrder, DUniqueID;
  END IF;
END //

-- The moves renumber first, then the selected group [a,b] trades places with the neighbouring group.
-- The OUT value is the row count of the group passed (0 when there is none).
DROP PROCEDURE IF EXISTS MoveSongDownInPlaylist //
CREATE PROCEDURE MoveSongDownInPlaylist(IN PlayOrderSelectedSong INT, IN SelectedSongGuid VARCHAR(100),
    IN PlaylistName VARCHAR(25), OUT NumberOfSongsNextGuidOut INT, OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(25) DEFAULT TRIM(PlaylistName);
  DECLARE g VARCHAR(100) DEFAULT TRIM(IFNULL(SelectedSongGuid, ''));
  DECLARE sid, nid, a, b, c INT;
  DECLARE ng VARCHAR(100);
  SET NumberOfSongsNextGuidOut = 0, RETURN_VALUE = 0;
  SELECT DUniqueID INTO sid FROM Playlist WHERE DPlaylistName = nm AND DPlayOrder = PlayOrderSelectedSong LIMIT 1;
  CALL RenumberPlaylistPlayOrder(nm);
  SELECT MIN(DPlayOrder), MAX(DPlayOrder) INTO a, b FROM Playlist
    WHERE DPlaylistName = nm AND ((g <> '' AND DGuid = g) OR DUniqueID = sid);
  SELECT DGuid, DUniqueID INTO ng, nid FROM Playlist WHERE DPlaylistName = nm AND DPlayOrder = b + 1;
  IF nid IS NOT NULL THEN
    SELECT MAX(DPlayOrder), COUNT(*) INTO c, NumberOfSongsNextGuidOut FROM Playlist
      WHERE DPlaylistName = nm AND ((ng <> '' AND DGuid = ng) OR DUniqueID = nid);
    UPDATE Playlist SET DPlayOrder = IF(DPlayOrder <= b, DPlayOrder + c - b, DPlayOrder - (b - a + 1))
      WHERE DPlaylistName = nm AND DPlayOrder BETWEEN a AND c;
  END IF;
END //

DROP PROCEDURE IF EXISTS MoveSongUpInPlaylist //
CREATE PROCEDURE MoveSongUpInPlaylist(IN PlayOrderSelectedSong INT, IN SelectedSongGuid VARCHAR(100),
    IN PlaylistName VARCHAR(25), OUT NumberOfSongsPreviousGuidOut INT, OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(25) DEFAULT TRIM(PlaylistName);
  DECLARE g VARCHAR(100) DEFAULT TRIM(IFNULL(SelectedSongGuid, ''));
  DECLARE sid, pid, a, b, d INT;
  DECLARE pg VARCHAR(100);
  SET NumberOfSongsPreviousGuidOut = 0, RETURN_VALUE = 0;
  SELECT DUniqueID INTO sid FROM Playlist WHERE DPlaylistName = nm AND DPlayOrder = PlayOrderSelectedSong LIMIT 1;
  CALL RenumberPlaylistPlayOrder(nm);
  SELECT MIN(DPlayOrder), MAX(DPlayOrder) INTO a, b FROM Playlist
    WHERE DPlaylistName = nm AND ((g <> '' AND DGuid = g) OR DUniqueID = sid);
  SELECT DGuid, DUniqueID INTO pg, pid FROM Playlist WHERE DPlaylistName = nm AND DPlayOrder = a - 1;
  IF pid IS NOT NULL THEN
    SELECT MIN(DPlayOrder), COUNT(*) INTO d, NumberOfSongsPreviousGuidOut FROM Playlist
      WHERE DPlaylistName = nm AND ((pg <> '' AND DGuid = pg) OR DUniqueID = pid);
    UPDATE Playlist SET DPlayOrder = IF(DPlayOrder >= a, DPlayOrder - (a - d), DPlayOrder + (b - a + 1))
      WHERE DPlaylistName = nm AND DPlayOrder BETWEEN d AND b;
  END IF;
END //

DROP PROCEDURE IF EXISTS MoveSongToTopOfPlaylist //
CREATE PROCEDURE MoveSongToTopOfPlaylist(IN PlayOrderSelectedSong INT, IN SelectedSongGuid VARCHAR(100),
    IN PlaylistName VARCHAR(25), OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(25) DEFAULT TRIM(PlaylistName);
  DECLARE g VARCHAR(100) DEFAULT TRIM(IFNULL(SelectedSongGuid, ''));
  DECLARE sid, a, b INT;
  SET RETURN_VALUE = 0;
  SELECT DUniqueID INTO sid FROM Playlist WHERE DPlaylistName = nm AND DPlayOrder = PlayOrderSelectedSong LIMIT 1;
  CALL RenumberPlaylistPlayOrder(nm);
  SELECT MIN(DPlayOrder), MAX(DPlayOrder) INTO a, b FROM Playlist
    WHERE DPlaylistName = nm AND ((g <> '' AND DGuid = g) OR DUniqueID = sid);
  UPDATE Playlist SET DPlayOrder = IF(DPlayOrder >= a, DPlayOrder - (a - 1), DPlayOrder + (b - a + 1))
    WHERE DPlaylistName = nm AND DPlayOrder <= b;
END //

DROP PROCEDURE IF EXISTS MoveSongDownInUserPlaylist //
CREATE PROCEDURE MoveSongDownInUserPlaylist(IN PlayOrderSelectedSong INT, IN SelectedSongGuid VARCHAR(100),
    IN UserPlaylistName VARCHAR(30), OUT NumberOfSongsNextGuidOut INT, OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(30) DEFAULT TRIM(UserPlaylistName);
  DECLARE g VARCHAR(100) DEFAULT TRIM(IFNULL(SelectedSongGuid, ''));
  DECLARE sid, nid, a, b, c INT;
  DECLARE ng VARCHAR(100);
  SET NumberOfSongsNextGuidOut = 0, RETURN_VALUE = 0;
  SELECT DUniqueID INTO sid FROM UserPlaylist WHERE DUserName = nm AND DPlayOrder = PlayOrderSelectedSong LIMIT 1;
  CALL RenumberUserPlaylistPlayOrder(nm);
  SELECT MIN(DPlayOrder), MAX(DPlayOrder) INTO a, b FROM UserPlaylist
    WHERE DUserName = nm AND ((g <> '' AND DGuid = g) OR DUniqueID = sid);
  SELECT DGuid, DUniqueID INTO ng, nid FROM UserPlaylist WHERE DUserName = nm AND DPlayOrder = b + 1;
  IF nid IS NOT NULL THEN
    SELECT MAX(DPlayOrder), COUNT(*) INTO c, NumberOfSongsNextGuidOut FROM UserPlaylist
      WHERE DUserName = nm AND ((ng <> '' AND DGuid = ng) OR DUniqueID = nid);
    UPDATE UserPlaylist SET DPlayOrder = IF(DPlayOrder <= b, DPlayOrder + c - b, DPlayOrder - (b - a + 1))
      WHERE DUserName = nm AND DPlayOrder BETWEEN a AND c;
  END IF;
END //

DROP PROCEDURE IF EXISTS MoveSongUpInUserPlaylist //
CREATE PROCEDURE MoveSongUpInUserPlaylist(IN PlayOrderSelectedSong INT, IN SelectedSongGuid VARCHAR(100),
    IN UserPlaylistName VARCHAR(30), OUT NumberOfSongsPreviousGuidOut INT, OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(30) DEFAULT TRIM(UserPlaylistName);
  DECLARE g VARCHAR(100) DEFAULT TRIM(IFNULL(SelectedSongGuid, ''));
  DECLARE sid, pid, a, b, d INT;
  DECLARE pg VARCHAR(100);
  SET NumberOfSongsPreviousGuidOut = 0, RETURN_VALUE = 0;
  SELECT DUniqueID INTO sid FROM UserPlaylist WHERE DUserName = nm AND DPlayOrder = PlayOrderSelectedSong LIMIT 1;
  CALL RenumberUserPlaylistPlayOrder(nm);
  SELECT MIN(DPlayOrder), MAX(DPlayOrder) INTO a, b FROM UserPlaylist
    WHERE DUserName = nm AND ((g <> '' AND DGuid = g) OR DUniqueID = sid);
  SELECT DGuid, DUniqueID INTO pg, pid FROM UserPlaylist WHERE DUserName = nm AND DPlayOrder = a - 1;
  IF pid IS NOT NULL THEN
    SELECT MIN(DPlayOrder), COUNT(*) INTO d, NumberOfSongsPreviousGuidOut FROM UserPlaylist
      WHERE DUserName = nm AND ((pg <> '' AND DGuid = pg) OR DUniqueID = pid);
    UPDATE UserPlaylist SET DPlayOrder = IF(DPlayOrder >= a, DPlayOrder - (a - d), DPlayOrder + (b - a + 1))
      WHERE DUserName = nm AND DPlayOrder BETWEEN d AND b;
  END IF;
END //

DROP PROCEDURE IF EXISTS MoveSongToTopOfUserPlaylist //
CREATE PROCEDURE MoveSongToTopOfUserPlaylist(IN PlayOrderSelectedSong INT, IN SelectedSongGuid VARCHAR(100),
    IN UserPlaylistName VARCHAR(30), OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(30) DEFAULT TRIM(UserPlaylistName);
  DECLARE g VARCHAR(100) DEFAULT TRIM(IFNULL(SelectedSongGuid, ''));
  DECLARE sid, a, b INT;
  SET RETURN_VALUE = 0;
  SELECT DUniqueID INTO sid FROM UserPlaylist WHERE DUserName = nm AND DPlayOrder = PlayOrderSelectedSong LIMIT 1;
  CALL RenumberUserPlaylistPlayOrder(nm);
  SELECT MIN(DPlayOrder), MAX(DPlayOrder) INTO a, b FROM UserPlaylist
    WHERE DUserName = nm AND ((g <> '' AND DGuid = g) OR DUniqueID = sid);
  UPDATE UserPlaylist SET DPlayOrder = IF(DPlayOrder >= a, DPlayOrder - (a - 1), DPlayOrder + (b - a + 1))
    WHERE DUserName = nm AND DPlayOrder <= b;
END //

-- Unticks every playlist-builder filter; the rows stay for the grids.
DROP PROCEDURE IF EXISTS ResetPlaylistTables //
CREATE PROCEDURE ResetPlaylistTables()
BEGIN
  UPDATE PlaylistArtist SET ArtistFlag = FALSE;
  UPDATE PlaylistGenre SET GenreFlag = FALSE;
  UPDATE PlaylistDecade SET DecadeFlag = FALSE;
END //

-- Adds up to MaximumNumberOfSongs random songs matching the lists (quoted, comma-separated; NULL = any) that the
-- playlist lacks, creating the playlist if needed.
DROP PROCEDURE IF EXISTS CreatePlaylistByArtistGenreDecade //
CREATE PROCEDURE CreatePlaylistByArtistGenreDecade(IN PlaylistArtists TEXT, IN PlaylistDecades TEXT, IN PlaylistGenres TEXT,
    IN PlaylistName VARCHAR(25), IN MaximumNumberOfSongs INT)
BEGIN
  SET @nm := TRIM(IFNULL(PlaylistName, '')), @mx := GREATEST(IFNULL(MaximumNumberOfSongs, 0), 0);
  INSERT INTO PlaylistMaster (PlaylistName) SELECT @nm FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM PlaylistMaster m WHERE m.PlaylistName = @nm);
  SET @base := (SELECT IFNULL(MAX(DPlayOrder), 0) + 1 FROM Playlist WHERE DPlaylistName = @nm);
  SET @sql := CONCAT('INSERT INTO Playlist (DPlaylistName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid,',
    ' DPathToSong, DYear, DLengthInSeconds) SELECT ?, UniqueID, Song, Artist, AlbumTitle, ?, UUID(), PathToSong, Year,',
    ' LengthInSeconds FROM Songs WHERE UniqueID NOT IN (SELECT DSongID FROM Playlist WHERE DPlaylistName = ?)',
    IF(PlaylistArtists IS NULL, '', CONCAT(' AND Artist IN (', REPLACE(PlaylistArtists, '\\', '\\\\'), ')')),
    IF(PlaylistGenres IS NULL, '', CONCAT(' AND Genre IN (', REPLACE(PlaylistGenres, '\\', '\\\\'), ')')),
    IF(PlaylistDecades IS NULL, '', CONCAT(' AND Decade IN (', REPLACE(PlaylistDecades, '\\', '\\\\'), ')')),
    ' ORDER BY RAND() LIMIT ?');
  PREPARE stmt FROM @sql;
  EXECUTE stmt USING @nm, @base, @nm, @mx;
  DEALLOCATE PREPARE stmt;
  CALL RenumberPlaylistPlayOrder(@nm);
END //

-- Deletes the songs of a playlist ("*All": of every playlist). The grid's adapter deletes the PlaylistMaster rows
-- afterwards, so they must stay.
DROP PROCEDURE IF EXISTS DeletePlaylist //
CREATE PROCEDURE DeletePlaylist(IN PlaylistSelected VARCHAR(25))
BEGIN
  DELETE FROM Playlist WHERE TRIM(PlaylistSelected) = '*All' OR DPlaylistName = TRIM(PlaylistSelected);
END //

-- Runs after the adapter deleted the UserPlaylistMaster rows; deletes the songs (and any master row left).
DROP PROCEDURE IF EXISTS DeleteUserPlaylist //
CREATE PROCEDURE DeleteUserPlaylist(IN UserPlaylistSelected VARCHAR(30))
BEGIN
  DELETE FROM UserPlaylist WHERE TRIM(UserPlaylistSelected) = '*All' OR DUserName = TRIM(UserPlaylistSelected);
  DELETE FROM UserPlaylistMaster WHERE TRIM(UserPlaylistSelected) = '*All' OR UserName = TRIM(UserPlaylistSelected);
END //

DELIMITER ;
