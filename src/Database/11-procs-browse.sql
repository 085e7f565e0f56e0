-- Procedures called from SongHistory, MaintainSongHistory, MostPopularSongs, Albums, the CommonAddMostPopularSongs*
-- and CommonAddSongHistory* workers and the voice commands of Jukebox (MariaDB). Re-runnable.
-- A caller's @RETURN_VALUE is the last parameter, OUT RETURN_VALUE INT: 4 added, 5 partly added (queue limit),
-- 7 queue full, 6 nothing to add. A parameter hides a column of the same name, so such columns are qualified.
-- History dates are "yyyy/MM/dd" text, compared inclusively. "Most popular" ranks songs by their plays in
-- SongHistory, then by Songs.PlayCount.

DELIMITER //

-- Result set (called as dbo.GetSongHistory): the SongHistory rows played in the range, from that one table with its
-- key, so MaintainSongHistory's command builder can delete them. Columns by position: 0 SHUniqueID, 1 Song,
-- 2 Artist, 3 AlbumTitle, 4 SHSongID, 5 DatePlayed, 6 SHPathToSong, 7 SHGenre, 8 SHYear, 9 SHDecade.
DROP PROCEDURE IF EXISTS GetSongHistory //
CREATE PROCEDURE GetSongHistory(IN FromDate VARCHAR(20), IN ToDate VARCHAR(20))
BEGIN
  SELECT SHUniqueID, SHSong AS Song, SHArtist AS Artist, SHAlbumTitle AS AlbumTitle, SHSongID, SHDatePlayed AS DatePlayed,
         SHPathToSong, SHGenre, SHYear, SHDecade
    FROM SongHistory WHERE SHDatePlayed BETWEEN TRIM(FromDate) AND TRIM(ToDate)
    ORDER BY SHDatePlayed DESC, SHUniqueID DESC;
END //

-- Result set (called as dbo.GetMostPopularSongs): the N songs played most in the range.
-- Columns: 0 SHSUniqueID (Songs.UniqueID), 1 Song, 2 Artist, 3 AlbumTitle, 4 TimesPlayed, 5 SHSPathToSong.
DROP PROCEDURE IF EXISTS GetMostPopularSongs //
CREATE PROCEDURE GetMostPopularSongs(IN NumberOfMostPopularSongs INT, IN FromDate VARCHAR(20), IN ToDate VARCHAR(20))
BEGIN
  DECLARE n INT DEFAULT GREATEST(IFNULL(NumberOfMostPopularSongs, 0), 0);
  SELECT s.UniqueID AS SHSUniqueID, s.Song, s.Artist, s.AlbumTitle, COUNT(*) AS TimesPlayed, s.PathToSong AS SHSPathToSong
    FROM SongHistory h JOIN Songs s ON s.UniqueID = h.SHSongID
    WHERE h.SHDatePlayed BETWEEN TRIM(FromDate) AND TRIM(ToDate)
    GROUP BY s.UniqueID, s.Song, s.Artist, s.AlbumTitle, s.PathToSong
    ORDER BY TimesPlayed DESC, s.Song
    LIMIT n;
END //

-- Flags the N albums added last (by insertion order) RecentlyAddedAlbum 'Y', the others 'N'.
DROP PROCEDURE IF EXISTS GetMostRecentlyAddedAlbums //
CREATE PROCEDURE GetMostRecentlyAddedAlbums(IN NumberOfRecentlyAddedAlbums INT)
BEGIN
  UPDATE Albums a JOIN (SELECT AlbumNumber, ROW_NUMBER() OVER (ORDER BY AlbumNumber DESC) AS rk FROM Albums) t
      ON t.AlbumNumber = a.AlbumNumber
    SET a.RecentlyAddedAlbum = IF(t.rk <= IFNULL(NumberOfRecentlyAddedAlbums, 0), 'Y', 'N');
END //

-- The N most popular songs (of one artist; NULL = any) to the end of the queue, each in a group of its own.
-- With the queue limit on, only as many as fit.
DROP PROCEDURE IF EXISTS AddMostPopularSongsByArtistToQueue //
CREATE PROCEDURE AddMostPopularSongsByArtistToQueue(IN NumberOfMostPopularSongs INT, IN MaximumNumberOfSongsInQueue INT,
    IN LimitNumberOfSongsInQueue VARCHAR(5), IN CurrentUser VARCHAR(30), IN Artist VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
  DECLARE a VARCHAR(100) DEFAULT TRIM(Artist);
  DECLARE total INT DEFAULT LEAST(GREATEST(IFNULL(NumberOfMostPopularSongs, 0), 0),
                                  (SELECT COUNT(*) FROM Songs s WHERE a IS NULL OR s.Artist = a));
  DECLARE room INT DEFAULT total;
  DECLARE mx INT DEFAULT (SELECT IFNULL(MAX(q.QPlayOrder), 0) FROM Queue q);
  IF TRIM(LimitNumberOfSongsInQueue) = 'True' THEN
    SET room = LEAST(total, IFNULL(MaximumNumberOfSongsInQueue, 0) - (SELECT COUNT(*) FROM Queue q WHERE q.QSongID <> 0));
  END IF;
  IF total = 0 THEN
    SET RETURN_VALUE = 6;
  ELSEIF room <= 0 THEN
    SET RETURN_VALUE = 7;
  ELSE
    INSERT INTO Queue (QPlayOrder, QGuid, QGuidSequence, QSongID, QSong, QArtist, QAlbumTitle, QYear, QLengthInSeconds,
        QPathToSong, QLyrics, QAlbumCover, QAlbumCoverSmall, QGenre, QPlayCount, QCurrentUser)
      SELECT mx + t.rk, UUID(), 1, t.UniqueID, t.Song, t.Artist, t.AlbumTitle, t.Year, t.LengthInSeconds, t.PathToSong,
             IFNULL(t.Lyrics, ''), IFNULL(t.AlbumCover, ''), IFNULL(t.AlbumCoverSmall, ''), t.Genre, t.PlayCount,
             TRIM(IFNULL(CurrentUser, ''))
      FROM (SELECT s.*, ROW_NUMBER() OVER (ORDER BY IFNULL(hc.c, 0) DESC, s.PlayCount DESC, s.UniqueID) AS rk
            FROM Songs s LEFT JOIN (SELECT h.SHSongID, COUNT(*) AS c FROM SongHistory h GROUP BY h.SHSongID) hc
              ON hc.SHSongID = s.UniqueID
            WHERE a IS NULL OR s.Artist = a) t
      WHERE t.rk <= room;
    SET RETURN_VALUE = IF(room < total, 5, 4);
  END IF;
END //

DROP PROCEDURE IF EXISTS AddMostPopularSongsToQueue //
CREATE PROCEDURE AddMostPopularSongsToQueue(IN NumberOfMostPopularSongs INT, IN MaximumNumberOfSongsInQueue INT,
    IN LimitNumberOfSongsInQueue VARCHAR(5), IN CurrentUser VARCHAR(30), OUT RETURN_VALUE INT)
BEGIN
  CALL AddMostPopularSongsByArtistToQueue(NumberOfMostPopularSongs, MaximumNumberOfSongsInQueue,
    LimitNumberOfSongsInQueue, CurrentUser, NULL, RETURN_VALUE);
END //

-- The N most popular songs (of one artist; NULL = any) that the user's playlist lacks, appended to it (the
-- UserPlaylistMaster row made when missing).
DROP PROCEDURE IF EXISTS AddMostPopularSongsByArtistToUserPlaylist //
CREATE PROCEDURE AddMostPopularSongsByArtistToUserPlaylist(IN NumberOfMostPopularSongs INT, IN CurrentUser VARCHAR(30),
    IN Artist VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
  DECLARE a VARCHAR(100) DEFAULT TRIM(Artist);
  DECLARE usr VARCHAR(30) DEFAULT TRIM(IFNULL(CurrentUser, ''));
  DECLARE mx INT DEFAULT (SELECT IFNULL(MAX(u.DPlayOrder), 0) FROM UserPlaylist u WHERE u.DUserName = usr);
  IF IFNULL(NumberOfMostPopularSongs, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM Songs s WHERE a IS NULL OR s.Artist = a) THEN
    SET RETURN_VALUE = 6;
  ELSE
    INSERT INTO UserPlaylistMaster (UserName) SELECT usr FROM DUAL
      WHERE NOT EXISTS (SELECT 1 FROM UserPlaylistMaster m WHERE m.UserName = usr);
    INSERT INTO UserPlaylist (DUserName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DPathToSong, DYear,
        DLengthInSeconds)
      SELECT usr, t.UniqueID, t.Song, t.Artist, t.AlbumTitle, mx + ROW_NUMBER() OVER (ORDER BY t.rk), UUID(),
             t.PathToSong, t.Year, t.LengthInSeconds
      FROM (SELECT s.*, ROW_NUMBER() OVER (ORDER BY IFNULL(hc.c, 0) DESC, s.PlayCount DESC, s.UniqueID) AS rk
            FROM Songs s LEFT JOIN (SELECT h.SHSongID, COUNT(*) AS c FROM SongHistory h GROUP BY h.SHSongID) hc
              ON hc.SHSongID = s.UniqueID
            WHERE a IS NULL OR s.Artist = a) t
      WHERE t.rk <= NumberOfMostPopularSongs
        AND NOT EXISTS (SELECT 1 FROM UserPlaylist u WHERE u.DUserName = usr AND u.DSongID = t.UniqueID);
    SET RETURN_VALUE = 4;
  END IF;
END //

DROP PROCEDURE IF EXISTS AddMostPopularSongsToUserPlaylist //
CREATE PROCEDURE AddMostPopularSongsToUserPlaylist(IN NumberOfMostPopularSongs INT, IN CurrentUser VARCHAR(30),
    OUT RETURN_VALUE INT)
BEGIN
  CALL AddMostPopularSongsByArtistToUserPlaylist(NumberOfMostPopularSongs, CurrentUser, NULL, RETURN_VALUE);
END //

-- Every song played in the range (in order of first play) that the playlist lacks, appended to it (the playlist
-- made when missing); each song in a group of its own unless a guid is given. 6 when nothing was played.
DROP PROCEDURE IF EXISTS AddSongHistoryToPlaylist //
CREATE PROCEDURE AddSongHistoryToPlaylist(IN FromDate VARCHAR(10), IN ToDate VARCHAR(10), IN Guid VARCHAR(100),
    IN GuidSequence INT, IN PlaylistName VARCHAR(25), OUT RETURN_VALUE INT)
BEGIN
  DECLARE nm VARCHAR(25) DEFAULT TRIM(IFNULL(PlaylistName, ''));
  DECLARE mx INT DEFAULT (SELECT IFNULL(MAX(p.DPlayOrder), 0) FROM Playlist p WHERE p.DPlaylistName = nm);
  IF NOT EXISTS (SELECT 1 FROM SongHistory h WHERE h.SHDatePlayed BETWEEN TRIM(FromDate) AND TRIM(ToDate)) THEN
    SET RETURN_VALUE = 6;
  ELSE
    INSERT INTO PlaylistMaster (PlaylistName) SELECT nm FROM DUAL
      WHERE NOT EXISTS (SELECT 1 FROM PlaylistMaster m WHERE m.PlaylistName = nm);
    INSERT INTO Playlist (DPlaylistName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DGuidSequence,
        DPathToSong, DYear, DLengthInSeconds)
      SELECT nm, s.UniqueID, s.Song, s.Artist, s.AlbumTitle, mx + ROW_NUMBER() OVER (ORDER BY f.first),
             IFNULL(NULLIF(TRIM(Guid), ''), CAST(UUID() AS CHAR(36))), IFNULL(GuidSequence, 0), s.PathToSong, s.Year, s.LengthInSeconds
      FROM (SELECT h.SHSongID, MIN(h.SHUniqueID) AS first FROM SongHistory h
            WHERE h.SHDatePlayed BETWEEN TRIM(FromDate) AND TRIM(ToDate) GROUP BY h.SHSongID) f
        JOIN Songs s ON s.UniqueID = f.SHSongID
      WHERE NOT EXISTS (SELECT 1 FROM Playlist p WHERE p.DPlaylistName = nm AND p.DSongID = s.UniqueID);
    SET RETURN_VALUE = 4;
  END IF;
END //

DROP PROCEDURE IF EXISTS AddSongHistoryToUserPlaylist //
CREATE PROCEDURE AddSongHistoryToUserPlaylist(IN FromDate VARCHAR(10), IN ToDate VARCHAR(10), IN CurrentUser VARCHAR(30),
    OUT RETURN_VALUE INT)
BEGIN
  DECLARE usr VARCHAR(30) DEFAULT TRIM(IFNULL(CurrentUser, ''));
  DECLARE mx INT DEFAULT (SELECT IFNULL(MAX(u.DPlayOrder), 0) FROM UserPlaylist u WHERE u.DUserName = usr);
  IF NOT EXISTS (SELECT 1 FROM SongHistory h WHERE h.SHDatePlayed BETWEEN TRIM(FromDate) AND TRIM(ToDate)) THEN
    SET RETURN_VALUE = 6;
  ELSE
    INSERT INTO UserPlaylistMaster (UserName) SELECT usr FROM DUAL
      WHERE NOT EXISTS (SELECT 1 FROM UserPlaylistMaster m WHERE m.UserName = usr);
    INSERT INTO UserPlaylist (DUserName, DSongID, DSong, DArtist, DAlbumTitle, DPlayOrder, DGuid, DPathToSong, DYear,
        DLengthInSeconds)
      SELECT usr, s.UniqueID, s.Song, s.Artist, s.AlbumTitle, mx + ROW_NUMBER() OVER (ORDER BY f.first), UUID(),
             s.PathToSong, s.Year, s.LengthInSeconds
      FROM (SELECT h.SHSongID, MIN(h.SHUniqueID) AS first FROM SongHistory h
            WHERE h.SHDatePlayed BETWEEN TRIM(FromDate) AND TRIM(ToDate) GROUP BY h.SHSongID) f
        JOIN Songs s ON s.UniqueID = f.SHSongID
      WHERE NOT EXISTS (SELECT 1 FROM UserPlaylist u WHERE u.DUserName = usr AND u.DSongID = s.UniqueID);
    SET RETURN_VALUE = 4;
  END IF;
END //

-- Voice commands --------------------------------------------------------------------------------------
-- One song for the spoken command (grammar name) and word: the most popular song for PlayMostPopularSong, for
-- SuggestSongFor one the user's playlist lacks (an artist of that playlist preferred), otherwise a random match.
-- 0 / '' when none. The caller cuts the word (with its leading space) to 30 characters, so a word that long
-- matches a longer name by its start.
DROP PROCEDURE IF EXISTS GetSongFromVoiceCommand //
CREATE PROCEDURE GetSongFromVoiceCommand(IN NameOfRecognizedVoiceCommand VARCHAR(50),
    IN WordChoiceFromRecognizedVoiceCommand VARCHAR(30), OUT UniqueIdOfSongFromVoiceCommand INT,
    OUT SongSelected VARCHAR(150), OUT SongSelectedPath VARCHAR(300))
BEGIN
  DECLARE cmd VARCHAR(50) DEFAULT TRIM(IFNULL(NameOfRecognizedVoiceCommand, ''));
  DECLARE w VARCHAR(30) DEFAULT TRIM(IFNULL(WordChoiceFromRecognizedVoiceCommand, ''));
  DECLARE wl INT DEFAULT IF(CHAR_LENGTH(w) >= 29, CHAR_LENGTH(w), 300);
  SET UniqueIdOfSongFromVoiceCommand = 0, SongSelected = '', SongSelectedPath = '';
  SELECT s.UniqueID, s.Song, s.PathToSong INTO UniqueIdOfSongFromVoiceCommand, SongSelected, SongSelectedPath
    FROM Songs s LEFT JOIN (SELECT h.SHSongID, COUNT(*) AS c FROM SongHistory h GROUP BY h.SHSongID) hc
      ON hc.SHSongID = s.UniqueID
    WHERE CASE cmd
      WHEN 'PlaySongFor' THEN s.UniqueID IN (SELECT u.DSongID FROM UserPlaylist u WHERE LEFT(u.DUserName, wl) = w)
      WHEN 'PlaySongFromPlaylist' THEN s.UniqueID IN (SELECT p.DSongID FROM Playlist p WHERE LEFT(p.DPlaylistName, wl) = w)
      WHEN 'PlaySongFromThe' THEN s.Decade = w OR s.Decade IN (SELECT d.Decade FROM Decade d WHERE d.DecadeDescription = w)
      WHEN 'PlaySome' THEN s.Genre = w
      WHEN 'PlaySongFromArtist' THEN LEFT(s.Artist, wl) = w
      WHEN 'PlaySongFromAlbum' THEN LEFT(s.AlbumTitle, wl) = w
      WHEN 'Play' THEN LEFT(s.Song, wl) = w
      WHEN 'PlaySongFromYear' THEN CAST(s.Year AS CHAR) = w
      WHEN 'SuggestSongFor' THEN s.UniqueID NOT IN (SELECT u.DSongID FROM UserPlaylist u WHERE LEFT(u.DUserName, wl) = w)
      ELSE cmd IN ('PlayMostPopularSong', 'PlayRandomSong') END
    ORDER BY IF(cmd = 'PlayMostPopularSong', IFNULL(hc.c, 0), 0) DESC, IF(cmd = 'PlayMostPopularSong', s.PlayCount, 0) DESC,
      IF(cmd = 'SuggestSongFor', s.Artist IN (SELECT u.DArtist FROM UserPlaylist u WHERE LEFT(u.DUserName, wl) = w), 0) DESC,
      RAND()
    LIMIT 1;
END //

-- The artist of the first album with that (spoken, untrimmed) title; '' when none.
DROP PROCEDURE IF EXISTS GetArtistForAlbum //
CREATE PROCEDURE GetArtistForAlbum(IN AlbumTitle VARCHAR(100), OUT Artist VARCHAR(100))
BEGIN
  DECLARE w VARCHAR(100) DEFAULT TRIM(IFNULL(AlbumTitle, ''));
  DECLARE wl INT DEFAULT IF(CHAR_LENGTH(w) >= 99, CHAR_LENGTH(w), 300);
  SET Artist = '';
  SELECT a.Artist INTO Artist FROM Albums a WHERE LEFT(a.AlbumTitle, wl) = w ORDER BY a.AlbumNumber LIMIT 1;
END //

DELIMITER ;
