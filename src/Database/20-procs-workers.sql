-- Procedures of the worker classes CommonAddSongToUserPlaylist, CommonAddAlbumToQueue, CommonAddAlbumToUserPlaylist,
-- CommonAddAlbumToPlaylist, CommonAddSongHistoryToQueue, CommonAddMostPopularSongsToPlaylist and of GetColorScheme
-- (MariaDB 10.11). Re-runnable. A caller's @RETURN_VALUE is the last parameter, OUT RETURN_VALUE INT.
-- A parameter hides a column of the same name, so columns are qualified. Rows added in bulk get a guid each
-- (a group of their own), with the row shapes of AddSongToQueue and AddSongToPlaylist.
-- The queue procedures take the limit as AddSongToQueue does: songs queued (QSongID <> 0) against the maximum;
-- 4 all added, 5 some left out by the limit, 7 queue already full, 6 nothing to add (as 11-procs-browse.sql).

DELIMITER //

-- The colour scheme Settings.ColorSchemeName names, as two-digit hex text; light grey if it names none.
DROP PROCEDURE IF EXISTS GetColorScheme //
CREATE PROCEDURE GetColorScheme(OUT RedHex VARCHAR(2), OUT GreenHex VARCHAR(2), OUT BlueHex VARCHAR(2),
  OUT DarkRedHex VARCHAR(2), OUT DarkGreenHex VARCHAR(2), OUT DarkBlueHex VARCHAR(2))
BEGIN
  SELECT IFNULL(MAX(c.RedHex), 'D3'), IFNULL(MAX(c.GreenHex), 'D3'), IFNULL(MAX(c.BlueHex), 'D3'),
         IFNULL(MAX(c.DarkRedHex), '69'), IFNULL(MAX(c.DarkGreenHex), '69'), IFNULL(MAX(c.DarkBlueHex), '69')
    INTO RedHex, GreenHex, BlueHex, DarkRedHex, DarkGreenHex, DarkBlueHex
    FROM ColorSchemes c JOIN Settings st ON st.ColorSchemeName = c.ColorSchemeName AND st.SettingsID = 1;
END //

-- A song to the user's playlist (UserPlaylistMaster row made if missing). 4 added, 5 already in it, 0 no such song.
DROP PROCEDURE IF EXISTS AddSongToUserPlaylist //
CREATE PROCEDURE AddSongToUserPlaylist(IN SongID INT, IN CurrentUser VARCHAR(30), IN PathToSong VARCHAR(300),
  OUT RETURN_VALUE INT)
BEGIN
  DECLARE vUser VARCHAR(30) DEFAULT IFNULL(TRIM(CurrentUser), '');
  SET RETURN_VALUE = 0;
  IF EXISTS (SELECT 1 FROM UserPlaylist u WHERE u.DUserName = vUser AND u.DSongID = SongID) THEN
    SET RETURN_VALUE = 5;
  ELSEIF EXISTS (SELECT 1 FROM Songs s WHERE s.UniqueID = SongID) THEN
    INSERT INTO UserPlaylistMaster (UserName) SELECT vUser FROM DUAL
      WHERE NOT EXISTS (SELECT 1 FROM UserPlaylistMaster m WHERE m.UserName = vUser);
    INSERT INTO UserPlaylist (DUserName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DGuidSequence,
        DPathToSong, DYear, DLengthInSeconds)
      SELECT vUser, s.UniqueID, s.Song, s.Artist, s.AlbumTitle,
             (SELECT IFNULL(MAX(u.DPlayOrder), 0) + 1 FROM UserPlaylist u WHERE u.DUserName = vUser),
             UUID(), 0, IFNULL(NULLIF(TRIM(PathToSong), ''), s.PathToSong), s.Year, s.LengthInSeconds
      FROM Songs s WHERE s.UniqueID = SongID;
    SET RETURN_VALUE = 4;
  END IF;
END //

-- Appends the given songs (temporary table WorkerSongs: SongID, SortKey) to the queue in SortKey order, as many as
-- the limit lets in. Helper of AddAlbumToQueue and AddSongHistoryToQueue.
DROP PROCEDURE IF EXISTS AddWorkerSongsToQueue //
CREATE PROCEDURE AddWorkerSongsToQueue(IN MaximumNumberOfSongsInQueue INT, IN LimitNumberOfSongsInQueue VARCHAR(5),
  IN CurrentUser VARCHAR(30), OUT RETURN_VALUE INT)
BEGIN
  DECLARE vTotal INT;
  DECLARE vRoom INT;
  DECLARE vBase INT;
  SELECT COUNT(*) INTO vTotal FROM WorkerSongs;
  SET vRoom = vTotal;
  IF IFNULL(TRIM(LimitNumberOfSongsInQueue), '') = 'True' THEN
    SET vRoom = LEAST(vTotal, IFNULL(MaximumNumberOfSongsInQueue, 0) - (SELECT COUNT(*) FROM Queue WHERE QSongID <> 0));
  END IF;
  IF vTotal = 0 THEN
    SET RETURN_VALUE = 6;
  ELSEIF vRoom <= 0 THEN
    SET RETURN_VALUE = 7;
  ELSE
    SELECT IFNULL(MAX(QPlayOrder), 0) INTO vBase FROM Queue;
    INSERT INTO Queue (QPlayOrder, QGuid, QGuidSequence, QSongID, QSong, QArtist, QAlbumTitle, QYear, QLengthInSeconds,
        QPathToSong, QLyrics, QAlbumCover, QAlbumCoverSmall, QGenre, QPlayCount, QCurrentUser)
      SELECT vBase + ROW_NUMBER() OVER (ORDER BY w.SortKey), CAST(UUID() AS CHAR(36)), 1, s.UniqueID, s.Song, s.Artist,
        s.AlbumTitle, s.Year, s.LengthInSeconds, s.PathToSong, IFNULL(s.Lyrics, ''), IFNULL(s.AlbumCover, ''),
        IFNULL(s.AlbumCoverSmall, ''), s.Genre, s.PlayCount, IFNULL(TRIM(CurrentUser), '')
      FROM WorkerSongs w JOIN Songs s ON s.UniqueID = w.SongID
      ORDER BY w.SortKey LIMIT vRoom;
    SET RETURN_VALUE = IF(vRoom < vTotal, 5, 4);
  END IF;
  DROP TEMPORARY TABLE IF EXISTS WorkerSongs;
END //

-- The songs of an album, in track order, to the end of the queue.
DROP PROCEDURE IF EXISTS AddAlbumToQueue //
CREATE PROCEDURE AddAlbumToQueue(IN Artist VARCHAR(100), IN AlbumTitle VARCHAR(100), IN MaximumNumberOfSongsInQueue INT,
  IN LimitNumberOfSongsInQueue VARCHAR(5), IN CurrentUser VARCHAR(30), OUT RETURN_VALUE INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS WorkerSongs;
  CREATE TEMPORARY TABLE WorkerSongs AS
    SELECT s.UniqueID AS SongID, ROW_NUMBER() OVER (ORDER BY s.Track, s.UniqueID) AS SortKey
    FROM Songs s WHERE s.Artist = TRIM(Artist) AND s.AlbumTitle = TRIM(AlbumTitle);
  CALL AddWorkerSongsToQueue(MaximumNumberOfSongsInQueue, LimitNumberOfSongsInQueue, CurrentUser, RETURN_VALUE);
END //

-- The songs played between two "yyyy/MM/dd" dates (inclusive), each once, in the order first played.
DROP PROCEDURE IF EXISTS AddSongHistoryToQueue //
CREATE PROCEDURE AddSongHistoryToQueue(IN FromDate VARCHAR(10), IN ToDate VARCHAR(10), IN MaximumNumberOfSongsInQueue INT,
  IN LimitNumberOfSongsInQueue VARCHAR(5), IN CurrentUser VARCHAR(30), OUT RETURN_VALUE INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS WorkerSongs;
  CREATE TEMPORARY TABLE WorkerSongs AS
    SELECT h.SHSongID AS SongID, MIN(h.SHUniqueID) AS SortKey
    FROM SongHistory h JOIN Songs s ON s.UniqueID = h.SHSongID
    WHERE h.SHDatePlayed BETWEEN TRIM(FromDate) AND TRIM(ToDate) GROUP BY h.SHSongID;
  CALL AddWorkerSongsToQueue(MaximumNumberOfSongsInQueue, LimitNumberOfSongsInQueue, CurrentUser, RETURN_VALUE);
END //

-- The songs of an album, in track order, to the user's playlist; songs already in it are left out. 4 (6: no such album).
DROP PROCEDURE IF EXISTS AddAlbumToUserPlaylist //
CREATE PROCEDURE AddAlbumToUserPlaylist(IN CurrentUser VARCHAR(30), IN Artist VARCHAR(100), IN AlbumTitle VARCHAR(100),
  OUT RETURN_VALUE INT)
BEGIN
  DECLARE vUser VARCHAR(30) DEFAULT IFNULL(TRIM(CurrentUser), '');
  DECLARE vBase INT;
  IF NOT EXISTS (SELECT 1 FROM Songs s WHERE s.Artist = TRIM(Artist) AND s.AlbumTitle = TRIM(AlbumTitle)) THEN
    SET RETURN_VALUE = 6;
  ELSE
    INSERT INTO UserPlaylistMaster (UserName) SELECT vUser FROM DUAL
      WHERE NOT EXISTS (SELECT 1 FROM UserPlaylistMaster m WHERE m.UserName = vUser);
    SELECT IFNULL(MAX(u.DPlayOrder), 0) INTO vBase FROM UserPlaylist u WHERE u.DUserName = vUser;
    INSERT INTO UserPlaylist (DUserName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DGuidSequence,
        DPathToSong, DYear, DLengthInSeconds)
      SELECT vUser, s.UniqueID, s.Song, s.Artist, s.AlbumTitle, vBase + ROW_NUMBER() OVER (ORDER BY s.Track, s.UniqueID),
             UUID(), 0, s.PathToSong, s.Year, s.LengthInSeconds
      FROM Songs s WHERE s.Artist = TRIM(Artist) AND s.AlbumTitle = TRIM(AlbumTitle)
        AND NOT EXISTS (SELECT 1 FROM UserPlaylist u WHERE u.DUserName = vUser AND u.DSongID = s.UniqueID);
    SET RETURN_VALUE = 4;
  END IF;
END //

-- The songs of an album, in track order, to a playlist (created if missing); songs already in it are left out.
-- 4 (6: no such album).
DROP PROCEDURE IF EXISTS AddAlbumToPlaylist //
CREATE PROCEDURE AddAlbumToPlaylist(IN PlaylistName VARCHAR(25), IN Artist VARCHAR(100), IN AlbumTitle VARCHAR(100),
  OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(25) DEFAULT IFNULL(TRIM(PlaylistName), '');
  DECLARE vBase INT;
  IF NOT EXISTS (SELECT 1 FROM Songs s WHERE s.Artist = TRIM(Artist) AND s.AlbumTitle = TRIM(AlbumTitle)) THEN
    SET RETURN_VALUE = 6;
  ELSE
    INSERT INTO PlaylistMaster (PlaylistName) SELECT nm FROM DUAL
      WHERE NOT EXISTS (SELECT 1 FROM PlaylistMaster m WHERE m.PlaylistName = nm);
    SELECT IFNULL(MAX(p.DPlayOrder), 0) INTO vBase FROM Playlist p WHERE p.DPlaylistName = nm;
    INSERT INTO Playlist (DPlaylistName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DGuidSequence,
        DPathToSong, DYear, DLengthInSeconds)
      SELECT nm, s.UniqueID, s.Song, s.Artist, s.AlbumTitle, vBase + ROW_NUMBER() OVER (ORDER BY s.Track, s.UniqueID),
             UUID(), 0, s.PathToSong, s.Year, s.LengthInSeconds
      FROM Songs s WHERE s.Artist = TRIM(Artist) AND s.AlbumTitle = TRIM(AlbumTitle)
        AND NOT EXISTS (SELECT 1 FROM Playlist p WHERE p.DPlaylistName = nm AND p.DSongID = s.UniqueID);
    SET RETURN_VALUE = 4;
  END IF;
END //

-- The N most popular songs (ranked as in 11-procs-browse.sql: plays in SongHistory, then Songs.PlayCount) that the
-- playlist lacks, appended to it (the playlist made when missing). An empty Guid gives each song a guid of its own.
DROP PROCEDURE IF EXISTS AddMostPopularSongsToPlaylist //
CREATE PROCEDURE AddMostPopularSongsToPlaylist(IN NumberOfMostPopularSongs INT, IN Guid VARCHAR(100),
  IN GuidSequence INT, IN PlaylistName VARCHAR(25), OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(25) DEFAULT IFNULL(TRIM(PlaylistName), '');
  DECLARE vBase INT;
  IF IFNULL(NumberOfMostPopularSongs, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM Songs) THEN
    SET RETURN_VALUE = 6;
  ELSE
    INSERT INTO PlaylistMaster (PlaylistName) SELECT nm FROM DUAL
      WHERE NOT EXISTS (SELECT 1 FROM PlaylistMaster m WHERE m.PlaylistName = nm);
    SELECT IFNULL(MAX(p.DPlayOrder), 0) INTO vBase FROM Playlist p WHERE p.DPlaylistName = nm;
    INSERT INTO Playlist (DPlaylistName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DGuidSequence,
        DPathToSong, DYear, DLengthInSeconds)
      SELECT nm, t.UniqueID, t.Song, t.Artist, t.AlbumTitle, vBase + ROW_NUMBER() OVER (ORDER BY t.rk),
             IFNULL(NULLIF(TRIM(Guid), ''), CAST(UUID() AS CHAR(36))), IFNULL(GuidSequence, 0), t.PathToSong, t.Year,
             t.LengthInSeconds
      FROM (SELECT s.*, ROW_NUMBER() OVER (ORDER BY IFNULL(hc.c, 0) DESC, s.PlayCount DESC, s.UniqueID) AS rk
            FROM Songs s LEFT JOIN (SELECT h.SHSongID, COUNT(*) AS c FROM SongHistory h GROUP BY h.SHSongID) hc
              ON hc.SHSongID = s.UniqueID) t
      WHERE t.rk <= NumberOfMostPopularSongs
        AND NOT EXISTS (SELECT 1 FROM Playlist p WHERE p.DPlaylistName = nm AND p.DSongID = t.UniqueID);
    SET RETURN_VALUE = 4;
  END IF;
END //

DELIMITER ;
