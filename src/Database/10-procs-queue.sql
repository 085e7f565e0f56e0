-- DjJoox procedures called from Jukebox.cs, Queue.cs, CommonAddSongToQueue.cs, CommonRoutines.cs and GetUserOptions.cs
-- (MariaDB 10.11). Re-runnable. A caller's @RETURN_VALUE is the last parameter, OUT RETURN_VALUE INT.
-- Queue guid groups: rows sharing a non-empty QGuid (comment + song) move and play together in QGuidSequence
-- order; a row with an empty QGuid is a group of its own.

DELIMITER //

-- Renumbers QPlayOrder 1..n in the current order (helper of the queue procedures).
DROP PROCEDURE IF EXISTS RenumberQueuePlayOrder //
CREATE PROCEDURE RenumberQueuePlayOrder()
BEGIN
  UPDATE Queue q JOIN (SELECT QUniqueID, ROW_NUMBER() OVER (ORDER BY QPlayOrder, QUniqueID) AS rn FROM Queue) t
    ON q.QUniqueID = t.QUniqueID SET q.QPlayOrder = t.rn;
END //

-- Queue ----------------------------------------------------------------------------------------------
-- 4 added, 5 already queued (duplicates not allowed), 7 queue full, 8 artist limit reached, 0 song not found.
DROP PROCEDURE IF EXISTS AddSongToQueue //
CREATE PROCEDURE AddSongToQueue(IN SongID INT, IN AllowDuplicates VARCHAR(5), IN MaximumNumberOfSongsInQueue INT,
  IN Guid VARCHAR(100), IN GuidSequence INT, IN LimitNumberOfSongsInQueue VARCHAR(5), IN CurrentUser VARCHAR(30),
  IN MaximumNumberOfSongsByArtistInQueue INT, IN LimitNumberOfSongsByArtist VARCHAR(5), IN Artist VARCHAR(100),
  OUT RETURN_VALUE INT)
proc: BEGIN
  DECLARE vArtist VARCHAR(100);
  SET RETURN_VALUE = 0;
  SELECT s.Artist INTO vArtist FROM Songs s WHERE s.UniqueID = SongID;
  IF vArtist IS NULL THEN LEAVE proc; END IF;
  IF IFNULL(TRIM(AllowDuplicates), '') <> 'True' AND EXISTS (SELECT 1 FROM Queue WHERE QSongID = SongID) THEN
    SET RETURN_VALUE = 5; LEAVE proc;
  END IF;
  IF TRIM(LimitNumberOfSongsInQueue) = 'True'
     AND (SELECT COUNT(*) FROM Queue WHERE QSongID <> 0) >= IFNULL(MaximumNumberOfSongsInQueue, 0) THEN
    SET RETURN_VALUE = 7; LEAVE proc;
  END IF;
  IF TRIM(LimitNumberOfSongsByArtist) = 'True'
     AND (SELECT COUNT(*) FROM Queue WHERE QSongID <> 0 AND QArtist = vArtist) >= IFNULL(MaximumNumberOfSongsByArtistInQueue, 0) THEN
    SET RETURN_VALUE = 8; LEAVE proc;
  END IF;
  INSERT INTO Queue (QPlayOrder, QGuid, QGuidSequence, QSongID, QSong, QArtist, QAlbumTitle, QYear, QLengthInSeconds,
      QPathToSong, QLyrics, QAlbumCover, QAlbumCoverSmall, QGenre, QPlayCount, QCurrentUser)
    SELECT (SELECT IFNULL(MAX(QPlayOrder), 0) + 1 FROM Queue), IF(IFNULL(TRIM(Guid), '') = '', CAST(UUID() AS CHAR(36)), TRIM(Guid)),
      IFNULL(GuidSequence, 1), s.UniqueID, s.Song, s.Artist, s.AlbumTitle, s.Year, s.LengthInSeconds, s.PathToSong,
      IFNULL(s.Lyrics, ''), IFNULL(s.AlbumCover, ''), IFNULL(s.AlbumCoverSmall, ''), s.Genre, s.PlayCount,
      IFNULL(TRIM(CurrentUser), '')
    FROM Songs s WHERE s.UniqueID = SongID;
  SET RETURN_VALUE = 4;
END //

-- A comment row (.wav): QSongID 0; the file goes into the comment-file register.
DROP PROCEDURE IF EXISTS AddCommentToQueue //
CREATE PROCEDURE AddCommentToQueue(IN UserCommentName VARCHAR(150), IN PathToUserComment VARCHAR(300),
  IN AlbumCover LONGBLOB, IN AlbumCoverSmall LONGBLOB, IN Year INT, IN Guid VARCHAR(100), IN GuidSequence INT,
  IN CurrentUser VARCHAR(30))
BEGIN
  INSERT INTO Queue (QPlayOrder, QGuid, QGuidSequence, QSongID, QSong, QArtist, QAlbumTitle, QYear, QLengthInSeconds,
      QPathToSong, QLyrics, QAlbumCover, QAlbumCoverSmall, QGenre, QPlayCount, QCurrentUser)
    SELECT IFNULL(MAX(QPlayOrder), 0) + 1, IF(IFNULL(TRIM(Guid), '') = '', CAST(UUID() AS CHAR(36)), TRIM(Guid)), IFNULL(GuidSequence, 1), 0,
      IFNULL(TRIM(UserCommentName), ''), IF(IFNULL(TRIM(CurrentUser), '') = '', 'DJ Joox', TRIM(CurrentUser)), '',
      IFNULL(Year, 0), 0, IFNULL(TRIM(PathToUserComment), ''), '', IFNULL(AlbumCover, ''), IFNULL(AlbumCoverSmall, ''), '', 0,
      IFNULL(TRIM(CurrentUser), '')
    FROM Queue;
  INSERT IGNORE INTO DjCommentFiles (PathToDjComment, FoundFlag) VALUES (IFNULL(TRIM(PathToUserComment), ''), 'Y');
END //

DROP PROCEDURE IF EXISTS AddAutoDJAnnouncementToQueue //
CREATE PROCEDURE AddAutoDJAnnouncementToQueue(IN DJAnnouncementName VARCHAR(150), IN PathToDJComment VARCHAR(300),
  IN AlbumCover LONGBLOB, IN AlbumCoverSmall LONGBLOB, IN Year INT, IN Guid VARCHAR(100), IN GuidSequence INT)
BEGIN
  CALL AddCommentToQueue(DJAnnouncementName, PathToDJComment, AlbumCover, AlbumCoverSmall, Year, Guid, GuidSequence, '');
END //

-- One song from the auto-DJ source that is switched on ("True"); the lists are "'A','B'" for IN (...), NULL = any.
-- Falls back to a random song when the source gives none. A just-queued announcement (last row, QSongID 0, alone
-- in its group) takes the song into its group, so the two play together. 4 added, 0 no song in the library.
DROP PROCEDURE IF EXISTS AddAutoDJSongToQueue //
CREATE PROCEDURE AddAutoDJSongToQueue(IN AutoDJFilterArtists TEXT, IN AutoDJFilterDecades TEXT, IN AutoDJFilterGenres TEXT,
  IN AutoDJPlaylistFilter VARCHAR(25), IN SelectArtistGenreDecade VARCHAR(5), IN SelectSongFromPlaylist VARCHAR(5),
  IN SelectRandomSong VARCHAR(5), IN SelectPopularSong VARCHAR(5), IN SelectHistorySong VARCHAR(5),
  IN SelectUserSong VARCHAR(5), IN SelectSuggestedSongForUser VARCHAR(5), IN AutoDJUserPlaylistFilter VARCHAR(30),
  IN AutoDJUserSuggestedSongForUser VARCHAR(30), OUT RETURN_VALUE INT)
BEGIN
  DECLARE vSongID INT DEFAULT NULL;
  DECLARE vGuid VARCHAR(100) DEFAULT NULL;
  DECLARE vSeq INT DEFAULT 1;
  DECLARE vUser VARCHAR(30) DEFAULT '';
  SET RETURN_VALUE = 0;
  IF TRIM(SelectArtistGenreDecade) = 'True' THEN
    SET @adjSql = CONCAT('SELECT UniqueID INTO @adjSong FROM Songs WHERE 1 = 1',
      IF(IFNULL(AutoDJFilterArtists, '') = '', '', CONCAT(' AND Artist IN (', QuoteList(AutoDJFilterArtists), ')')),
      IF(IFNULL(AutoDJFilterGenres, '') = '', '', CONCAT(' AND Genre IN (', QuoteList(AutoDJFilterGenres), ')')),
      IF(IFNULL(AutoDJFilterDecades, '') = '', '', CONCAT(' AND Decade IN (', QuoteList(AutoDJFilterDecades), ')')),
      ' ORDER BY RAND() LIMIT 1');
    SET @adjSong = NULL;
    PREPARE adjStmt FROM @adjSql;
    EXECUTE adjStmt;
    DEALLOCATE PREPARE adjStmt;
    SET vSongID = @adjSong;
  ELSEIF TRIM(SelectSongFromPlaylist) = 'True' THEN
    SELECT p.DSongID INTO vSongID FROM Playlist p JOIN Songs s ON s.UniqueID = p.DSongID
      WHERE p.DPlaylistName = TRIM(AutoDJPlaylistFilter) ORDER BY RAND() LIMIT 1;
  ELSEIF TRIM(SelectPopularSong) = 'True' THEN
    SELECT t.UniqueID INTO vSongID FROM (SELECT UniqueID FROM Songs WHERE PlayCount > 0 ORDER BY PlayCount DESC
      LIMIT 20) t ORDER BY RAND() LIMIT 1;
  ELSEIF TRIM(SelectHistorySong) = 'True' THEN
    SELECT h.SHSongID INTO vSongID FROM SongHistory h JOIN Songs s ON s.UniqueID = h.SHSongID ORDER BY RAND() LIMIT 1;
  ELSEIF TRIM(SelectUserSong) = 'True' THEN
    SET vUser = IFNULL(TRIM(AutoDJUserPlaylistFilter), '');
    SELECT p.DSongID INTO vSongID FROM UserPlaylist p JOIN Songs s ON s.UniqueID = p.DSongID
      WHERE p.DUserName = vUser ORDER BY RAND() LIMIT 1;
  ELSEIF TRIM(SelectSuggestedSongForUser) = 'True' THEN
    -- A song by an artist in the user's playlist that the playlist does not hold yet.
    SET vUser = IFNULL(TRIM(AutoDJUserSuggestedSongForUser), '');
    SELECT s.UniqueID INTO vSongID FROM Songs s
      WHERE s.Artist IN (SELECT DArtist FROM UserPlaylist WHERE DUserName = vUser)
        AND s.UniqueID NOT IN (SELECT DSongID FROM UserPlaylist WHERE DUserName = vUser)
      ORDER BY RAND() LIMIT 1;
  END IF;
  IF vSongID IS NULL THEN
    SELECT UniqueID INTO vSongID FROM Songs ORDER BY RAND() LIMIT 1;
  END IF;
  IF vSongID IS NOT NULL THEN
    SELECT q.QGuid, q.QGuidSequence + 1 INTO vGuid, vSeq FROM Queue q
      WHERE q.QSongID = 0 AND q.QGuid <> '' AND (SELECT COUNT(*) FROM Queue g WHERE g.QGuid = q.QGuid) = 1
      ORDER BY q.QPlayOrder DESC LIMIT 1;
    INSERT INTO Queue (QPlayOrder, QGuid, QGuidSequence, QSongID, QSong, QArtist, QAlbumTitle, QYear, QLengthInSeconds,
        QPathToSong, QLyrics, QAlbumCover, QAlbumCoverSmall, QGenre, QPlayCount, QCurrentUser)
      SELECT (SELECT IFNULL(MAX(QPlayOrder), 0) + 1 FROM Queue), IFNULL(vGuid, CAST(UUID() AS CHAR(36))), vSeq, s.UniqueID, s.Song,
        s.Artist, s.AlbumTitle, s.Year, s.LengthInSeconds, s.PathToSong, IFNULL(s.Lyrics, ''), IFNULL(s.AlbumCover, ''),
        IFNULL(s.AlbumCoverSmall, ''), s.Genre, s.PlayCount, vUser
      FROM Songs s WHERE s.UniqueID = vSongID;
    SET RETURN_VALUE = 4;
  END IF;
END //

-- "'A','B'" as the code builds it (apostrophes inside names not doubled) -> a safe SQL list "'A','B'".
DROP FUNCTION IF EXISTS QuoteList //
CREATE FUNCTION QuoteList(List TEXT) RETURNS TEXT DETERMINISTIC
BEGIN
  DECLARE vInner TEXT DEFAULT TRIM(List);
  IF LEFT(vInner, 1) = '''' THEN SET vInner = SUBSTRING(vInner, 2); END IF;
  IF RIGHT(vInner, 1) = '''' THEN SET vInner = LEFT(vInner, CHAR_LENGTH(vInner) - 1); END IF;
  SET vInner = REPLACE(REPLACE(REPLACE(REPLACE(vInner, ''',''', CHAR(1)), '\\', '\\\\'), '''', ''''''), CHAR(1), ''',''');
  RETURN CONCAT('''', vInner, '''');
END //

-- Rows and remaining seconds in the queue (0 when empty).
DROP PROCEDURE IF EXISTS CheckIfSongInQueue //
CREATE PROCEDURE CheckIfSongInQueue(OUT SongCount INT, OUT SecondsRemaining INT)
BEGIN
  SELECT COUNT(*), IFNULL(SUM(QLengthInSeconds), 0) INTO SongCount, SecondsRemaining FROM Queue;
END //

-- 'Y' when the head of the queue belongs to a comment group: its group has more rows, or it follows a played part.
DROP PROCEDURE IF EXISTS CheckNextSong //
CREATE PROCEDURE CheckNextSong(OUT NextSongIsPartOfComment VARCHAR(1))
BEGIN
  DECLARE vGuid VARCHAR(100) DEFAULT '';
  DECLARE vSeq INT DEFAULT 0;
  SET NextSongIsPartOfComment = 'N';
  SELECT QGuid, QGuidSequence INTO vGuid, vSeq FROM Queue ORDER BY QPlayOrder, QUniqueID LIMIT 1;
  IF vGuid <> '' AND (vSeq > 1 OR (SELECT COUNT(*) FROM Queue WHERE QGuid = vGuid) > 1) THEN
    SET NextSongIsPartOfComment = 'Y';
  END IF;
END //

-- A random group: the play order of its first row and its guid (0 and '' when the queue is empty).
DROP PROCEDURE IF EXISTS GetRandomSong //
CREATE PROCEDURE GetRandomSong(OUT RandomSongPlayOrder INT, OUT RandomSongGuid VARCHAR(100))
BEGIN
  SET RandomSongPlayOrder = 0, RandomSongGuid = '';
  SELECT QPlayOrder, QGuid INTO RandomSongPlayOrder, RandomSongGuid FROM Queue ORDER BY RAND() LIMIT 1;
  IF RandomSongGuid <> '' THEN
    SELECT MIN(QPlayOrder) INTO RandomSongPlayOrder FROM Queue WHERE QGuid = RandomSongGuid;
  END IF;
END //

-- The selected row's group goes to the front; the rest keep their order. Play orders become 1..n.
DROP PROCEDURE IF EXISTS MoveSongToTopOfQueue_PlayNow //
CREATE PROCEDURE MoveSongToTopOfQueue_PlayNow(IN PlayOrderSelectedSong INT, IN SelectedSongGuid VARCHAR(100),
  OUT RETURN_VALUE INT)
BEGIN
  DECLARE vGuid VARCHAR(100) DEFAULT IFNULL(TRIM(SelectedSongGuid), '');
  UPDATE Queue q JOIN (SELECT QUniqueID, ROW_NUMBER() OVER (ORDER BY
      IF(vGuid <> '' AND QGuid = vGuid OR vGuid = '' AND QPlayOrder = PlayOrderSelectedSong, 0, 1), QPlayOrder, QUniqueID) AS rn
      FROM Queue) t ON q.QUniqueID = t.QUniqueID SET q.QPlayOrder = t.rn;
  SET RETURN_VALUE = 0;
END //

-- Swaps the selected group with the group before it; NumberOfSongsPreviousGuidOut = rows of that group (0 at the top).
DROP PROCEDURE IF EXISTS MoveSongUpInQueue //
CREATE PROCEDURE MoveSongUpInQueue(IN PlayOrderSelectedSong INT, IN SelectedSongGuid VARCHAR(100),
  OUT NumberOfSongsPreviousGuidOut INT, OUT RETURN_VALUE INT)
proc: BEGIN
  DECLARE vGuid VARCHAR(100) DEFAULT IFNULL(TRIM(SelectedSongGuid), '');
  DECLARE vMin INT;
  DECLARE vPrevGuid VARCHAR(100);
  DECLARE vPrevOrder INT;
  DECLARE vPrevMin INT;
  SET NumberOfSongsPreviousGuidOut = 0, RETURN_VALUE = 0;
  CALL RenumberQueuePlayOrder();
  SELECT MIN(QPlayOrder) INTO vMin FROM Queue
    WHERE vGuid <> '' AND QGuid = vGuid OR vGuid = '' AND QPlayOrder = PlayOrderSelectedSong;
  SELECT QGuid, QPlayOrder INTO vPrevGuid, vPrevOrder FROM Queue WHERE QPlayOrder < vMin ORDER BY QPlayOrder DESC LIMIT 1;
  IF vPrevOrder IS NULL THEN LEAVE proc; END IF;
  SELECT MIN(QPlayOrder), COUNT(*) INTO vPrevMin, NumberOfSongsPreviousGuidOut FROM Queue
    WHERE vPrevGuid <> '' AND QGuid = vPrevGuid OR vPrevGuid = '' AND QPlayOrder = vPrevOrder;
  UPDATE Queue q JOIN (SELECT QUniqueID, ROW_NUMBER() OVER (ORDER BY
      IF(vGuid <> '' AND QGuid = vGuid OR vGuid = '' AND QPlayOrder = PlayOrderSelectedSong, vPrevMin, QPlayOrder),
      IF(vGuid <> '' AND QGuid = vGuid OR vGuid = '' AND QPlayOrder = PlayOrderSelectedSong, 0, 1), QPlayOrder, QUniqueID) AS rn
      FROM Queue) t ON q.QUniqueID = t.QUniqueID SET q.QPlayOrder = t.rn;
END //

-- Swaps the selected group with the group after it; NumberOfSongsNextGuidOut = rows of that group (0 at the end).
DROP PROCEDURE IF EXISTS MoveSongDownInQueue //
CREATE PROCEDURE MoveSongDownInQueue(IN PlayOrderSelectedSong INT, IN SelectedSongGuid VARCHAR(100),
  OUT NumberOfSongsNextGuidOut INT, OUT RETURN_VALUE INT)
proc: BEGIN
  DECLARE vGuid VARCHAR(100) DEFAULT IFNULL(TRIM(SelectedSongGuid), '');
  DECLARE vMax INT;
  DECLARE vNextGuid VARCHAR(100);
  DECLARE vNextOrder INT;
  DECLARE vNextMax INT;
  SET NumberOfSongsNextGuidOut = 0, RETURN_VALUE = 0;
  CALL RenumberQueuePlayOrder();
  SELECT MAX(QPlayOrder) INTO vMax FROM Queue
    WHERE vGuid <> '' AND QGuid = vGuid OR vGuid = '' AND QPlayOrder = PlayOrderSelectedSong;
  SELECT QGuid, QPlayOrder INTO vNextGuid, vNextOrder FROM Queue WHERE QPlayOrder > vMax ORDER BY QPlayOrder LIMIT 1;
  IF vNextOrder IS NULL THEN LEAVE proc; END IF;
  SELECT MAX(QPlayOrder), COUNT(*) INTO vNextMax, NumberOfSongsNextGuidOut FROM Queue
    WHERE vNextGuid <> '' AND QGuid = vNextGuid OR vNextGuid = '' AND QPlayOrder = vNextOrder;
  UPDATE Queue q JOIN (SELECT QUniqueID, ROW_NUMBER() OVER (ORDER BY
      IF(vGuid <> '' AND QGuid = vGuid OR vGuid = '' AND QPlayOrder = PlayOrderSelectedSong, vNextMax, QPlayOrder),
      IF(vGuid <> '' AND QGuid = vGuid OR vGuid = '' AND QPlayOrder = PlayOrderSelectedSong, 1, 0), QPlayOrder, QUniqueID) AS rn
      FROM Queue) t ON q.QUniqueID = t.QUniqueID SET q.QPlayOrder = t.rn;
END //

-- Removes the one row chosen in the queue screen (by QUniqueID).
DROP PROCEDURE IF EXISTS DeleteSongFromQueue //
CREATE PROCEDURE DeleteSongFromQueue(IN UniqueID INT)
BEGIN
  DELETE FROM Queue WHERE QUniqueID = UniqueID;
  CALL RenumberQueuePlayOrder();
END //

-- The row now playing; SongID holds its QUniqueID.
DROP PROCEDURE IF EXISTS DeleteSongToPlayFromQueue //
CREATE PROCEDURE DeleteSongToPlayFromQueue(IN SongID INT)
BEGIN
  DELETE FROM Queue WHERE QUniqueID = SongID;
END //

DROP PROCEDURE IF EXISTS DeleteRandomSongToPlayFromQueue //
CREATE PROCEDURE DeleteRandomSongToPlayFromQueue(IN SongID INT)
BEGIN
  DELETE FROM Queue WHERE QUniqueID = SongID;
  CALL RenumberQueuePlayOrder();
END //

DROP PROCEDURE IF EXISTS GetNumberOfSongsForSelectedGuid //
CREATE PROCEDURE GetNumberOfSongsForSelectedGuid(IN Guid VARCHAR(100), OUT NumberOfSongsForSelectedGuid INT)
BEGIN
  SELECT COUNT(*) INTO NumberOfSongsForSelectedGuid FROM Queue WHERE QGuid = IFNULL(TRIM(Guid), '');
END //

-- "CL" empties the queue; "RE" renumbers the play order 1..n.
DROP PROCEDURE IF EXISTS ManageQueue //
CREATE PROCEDURE ManageQueue(IN QueueAction VARCHAR(2))
BEGIN
  IF QueueAction = 'CL' THEN
    DELETE FROM Queue;
  ELSEIF QueueAction = 'RE' THEN
    CALL RenumberQueuePlayOrder();
  END IF;
END //

-- Random order of the guid groups; each group keeps its rows together, in QGuidSequence order.
DROP PROCEDURE IF EXISTS ShuffleQueue //
CREATE PROCEDURE ShuffleQueue()
BEGIN
  DECLARE vSeed VARCHAR(30) DEFAULT RAND();
  UPDATE Queue q JOIN (SELECT QUniqueID, ROW_NUMBER() OVER (ORDER BY
      MD5(CONCAT(vSeed, IF(QGuid = '', CONCAT('#', QUniqueID), QGuid))), QGuidSequence, QPlayOrder, QUniqueID) AS rn
      FROM Queue) t ON q.QUniqueID = t.QUniqueID SET q.QPlayOrder = t.rn;
END //

-- Songs in the library.
DROP PROCEDURE IF EXISTS NumberOfSongs //
CREATE PROCEDURE NumberOfSongs(OUT SongCount INT)
BEGIN
  SELECT COUNT(*) INTO SongCount FROM Songs;
END //

-- History and play counts --------------------------------------------------------------------------
-- One history row per song played (comment rows, SongID 0, are skipped) and one more on the songs-played counter.
DROP PROCEDURE IF EXISTS AddSongToSongHistory //
CREATE PROCEDURE AddSongToSongHistory(IN SongID INT, IN DateAdded VARCHAR(10))
BEGIN
  IF IFNULL(SongID, 0) <> 0 AND EXISTS (SELECT 1 FROM Songs WHERE UniqueID = SongID) THEN
    INSERT INTO SongHistory (SHSong, SHArtist, SHAlbumTitle, SHSongID, SHDatePlayed, SHPathToSong, SHGenre, SHYear, SHDecade)
      SELECT Song, Artist, AlbumTitle, UniqueID, IFNULL(TRIM(DateAdded), ''), PathToSong, Genre, Year, Decade
      FROM Songs WHERE UniqueID = SongID;
    UPDATE Settings SET NumberOfSongsPlayed = NumberOfSongsPlayed + 1 WHERE SettingsID = 1;
  END IF;
END //

DROP PROCEDURE IF EXISTS IncrementPlayCount //
CREATE PROCEDURE IncrementPlayCount(IN SongID INT)
BEGIN
  UPDATE Songs SET PlayCount = PlayCount + 1 WHERE UniqueID = SongID;
END //

DROP PROCEDURE IF EXISTS GetNumberOfSongsPlayed //
CREATE PROCEDURE GetNumberOfSongsPlayed(OUT NumberOfSongsPlayed INT)
BEGIN
  SET NumberOfSongsPlayed = IFNULL((SELECT s.NumberOfSongsPlayed FROM Settings s WHERE s.SettingsID = 1), 0);
END //

DROP PROCEDURE IF EXISTS ClearNumberOfSongsPlayed //
CREATE PROCEDURE ClearNumberOfSongsPlayed()
BEGIN
  UPDATE Settings SET NumberOfSongsPlayed = 0 WHERE SettingsID = 1;
END //

-- Songs ------------------------------------------------------------------------------------------------
-- Details of one song for the spoken comments ('' and 0 when it is not found). RETURN_VALUE 0.
DROP PROCEDURE IF EXISTS GetSongInfo //
CREATE PROCEDURE GetSongInfo(IN SongID INT, OUT DJArtist VARCHAR(100), OUT DJAlbum VARCHAR(100), OUT DJSong VARCHAR(50),
  OUT DJYear INT, OUT DJGenre VARCHAR(20), OUT DJDecade VARCHAR(6), OUT RETURN_VALUE INT)
BEGIN
  SET DJArtist = '', DJAlbum = '', DJSong = '', DJYear = 0, DJGenre = '', DJDecade = '', RETURN_VALUE = 0;
  SELECT Artist, AlbumTitle, LEFT(Song, 50), Year, Genre, Decade INTO DJArtist, DJAlbum, DJSong, DJYear, DJGenre, DJDecade
    FROM Songs WHERE UniqueID = SongID;
END //

-- Options and settings ----------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS GetMaximumNumberOfSongsInQueue //
CREATE PROCEDURE GetMaximumNumberOfSongsInQueue(IN MaxNumberOfSongsInQueueOptionNumber INT, OUT MaximumNumberOfSongsInQueue INT)
BEGIN
  SET MaximumNumberOfSongsInQueue = IFNULL((SELECT OptionValue FROM UserOptions
    WHERE OptionNumber = IFNULL(MaxNumberOfSongsInQueueOptionNumber, 9)), 0);
END //

DROP PROCEDURE IF EXISTS NumberOfRandomDJCommentsSongs //
CREATE PROCEDURE NumberOfRandomDJCommentsSongs(IN RandomDJCommentsOption INT, OUT RandomDJCommentsSongs INT)
BEGIN
  SET RandomDJCommentsSongs = IFNULL((SELECT OptionValue FROM UserOptions WHERE OptionNumber = IFNULL(RandomDJCommentsOption, 3)), 0);
END //

DROP PROCEDURE IF EXISTS GetNumberOfMostPopularSongs //
CREATE PROCEDURE GetNumberOfMostPopularSongs(IN MostPopularSongsOptionNumber INT, OUT NumberOfMostPopularSongs INT)
BEGIN
  SET NumberOfMostPopularSongs = IFNULL((SELECT OptionValue FROM UserOptions
    WHERE OptionNumber = IFNULL(MostPopularSongsOptionNumber, 19)), 0);
END //

DROP PROCEDURE IF EXISTS GetNumberOfRecentlyAddedAlbums //
CREATE PROCEDURE GetNumberOfRecentlyAddedAlbums(IN RecentlyAddedAlbumsOptionNumber INT, OUT NumberOfRecentlyAddedAlbums INT)
BEGIN
  SET NumberOfRecentlyAddedAlbums = IFNULL((SELECT OptionValue FROM UserOptions
    WHERE OptionNumber = IFNULL(RecentlyAddedAlbumsOptionNumber, 46)), 0);
END //

-- Option 10's value.
DROP PROCEDURE IF EXISTS GetMaximumNumberOfSongsByArtistInQueue //
CREATE PROCEDURE GetMaximumNumberOfSongsByArtistInQueue(OUT MaximumNumberOfSongsByArtistInQueue INT)
BEGIN
  SET MaximumNumberOfSongsByArtistInQueue = IFNULL((SELECT OptionValue FROM UserOptions WHERE OptionNumber = 10), 0);
END //

-- Option 1 = song folder, 2 = DJ-comment folder.
DROP PROCEDURE IF EXISTS GetPath //
CREATE PROCEDURE GetPath(IN OptionNumber INT, OUT Path VARCHAR(300))
BEGIN
  SET Path = IFNULL((SELECT CASE OptionNumber WHEN 1 THEN SongPath WHEN 2 THEN DJCommentPath ELSE '' END
    FROM Settings WHERE SettingsID = 1), '');
END //

DROP PROCEDURE IF EXISTS GetPassword //
CREATE PROCEDURE GetPassword(OUT Password VARCHAR(30))
BEGIN
  SELECT IFNULL((SELECT SystemPassword FROM Settings WHERE SettingsID = 1), '') INTO Password;
END //

DROP PROCEDURE IF EXISTS GetVolume //
CREATE PROCEDURE GetVolume(OUT VolumeLevel INT)
BEGIN
  SET VolumeLevel = IFNULL((SELECT s.VolumeLevel FROM Settings s WHERE s.SettingsID = 1), 50);
END //

DROP PROCEDURE IF EXISTS UpdateVolume //
CREATE PROCEDURE UpdateVolume(IN VolumeLevel INT)
BEGIN
  UPDATE Settings s SET s.VolumeLevel = IFNULL(VolumeLevel, s.VolumeLevel) WHERE s.SettingsID = 1;
END //

DROP PROCEDURE IF EXISTS GetAutoDjMinutes //
CREATE PROCEDURE GetAutoDjMinutes(OUT AutoDjMinutes INT)
BEGIN
  SET AutoDjMinutes = IFNULL((SELECT s.AutoDjMinutes FROM Settings s WHERE s.SettingsID = 1), 0);
END //

DROP PROCEDURE IF EXISTS GetDjCommentVoice //
CREATE PROCEDURE GetDjCommentVoice(OUT DjCommentVoice VARCHAR(200))
BEGIN
  SET DjCommentVoice = IFNULL((SELECT s.DjCommentVoice FROM Settings s WHERE s.SettingsID = 1), '');
END //

DROP PROCEDURE IF EXISTS GetAutoDJPlaylist //
CREATE PROCEDURE GetAutoDJPlaylist(OUT AutoDJPlaylist VARCHAR(25))
BEGIN
  SET AutoDJPlaylist = IFNULL((SELECT s.AutoDJPlaylist FROM Settings s WHERE s.SettingsID = 1), '');
END //

DROP PROCEDURE IF EXISTS GetAutoDJUserPlaylist //
CREATE PROCEDURE GetAutoDJUserPlaylist(OUT AutoDJUserPlaylist VARCHAR(30))
BEGIN
  SET AutoDJUserPlaylist = IFNULL((SELECT s.AutoDJUserPlaylist FROM Settings s WHERE s.SettingsID = 1), '');
END //

DROP PROCEDURE IF EXISTS GetAutoDJSuggestedSongForUser //
CREATE PROCEDURE GetAutoDJSuggestedSongForUser(OUT AutoDJSuggestedSongForUser VARCHAR(30))
BEGIN
  SET AutoDJSuggestedSongForUser = IFNULL((SELECT s.AutoDJSuggestedSongForUser FROM Settings s WHERE s.SettingsID = 1), '');
END //

-- Flags of options 4 (show) and 5 (scroll), and the text.
DROP PROCEDURE IF EXISTS GetWelcomeMessage //
CREATE PROCEDURE GetWelcomeMessage(OUT WelcomeMessageFlag BOOLEAN, OUT ScrollWelcomeMessage BOOLEAN, OUT WelcomeMessage VARCHAR(100))
BEGIN
  SET WelcomeMessageFlag = IFNULL((SELECT OptionFlag FROM UserOptions WHERE OptionNumber = 4), FALSE);
  SET ScrollWelcomeMessage = IFNULL((SELECT OptionFlag FROM UserOptions WHERE OptionNumber = 5), FALSE);
  SET WelcomeMessage = IFNULL((SELECT s.WelcomeMessage FROM Settings s WHERE s.SettingsID = 1), '');
END //

-- Users --------------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS GetCurrentUser //
CREATE PROCEDURE GetCurrentUser(OUT CurrentUser VARCHAR(30))
BEGIN
  SET CurrentUser = IFNULL((SELECT UserName FROM Users WHERE CurrentlyLoggedIn ORDER BY UserName LIMIT 1), '');
END //

DROP PROCEDURE IF EXISTS LogOffUsers //
CREATE PROCEDURE LogOffUsers()
BEGIN
  UPDATE Users SET CurrentlyLoggedIn = FALSE WHERE CurrentlyLoggedIn;
END //

-- Voices and DJ comments ----------------------------------------------------------------------------------
-- "D" deletes every voice; "A" adds one.
DROP PROCEDURE IF EXISTS ManageVoices //
CREATE PROCEDURE ManageVoices(IN VoiceDescription VARCHAR(200), IN VoiceIndex INT, IN VoiceAction VARCHAR(1))
BEGIN
  IF VoiceAction = 'D' THEN
    DELETE FROM Voices;
  ELSEIF VoiceAction = 'A' THEN
    INSERT INTO Voices (VoiceIndex, VoiceDescription) VALUES (IFNULL(VoiceIndex, 0), IFNULL(TRIM(VoiceDescription), ''));
  END IF;
END //

DROP PROCEDURE IF EXISTS GetNumberOfDjComments //
CREATE PROCEDURE GetNumberOfDjComments(OUT NumberOfDjComments INT)
BEGIN
  SELECT COUNT(*) INTO NumberOfDjComments FROM DjComments;
END //

DROP PROCEDURE IF EXISTS GetRandomDjComment //
CREATE PROCEDURE GetRandomDjComment(OUT DjComment VARCHAR(1000))
BEGIN
  SET DjComment = IFNULL((SELECT c.DjComment FROM DjComments c ORDER BY RAND() LIMIT 1), '');
END //

DELIMITER ;
