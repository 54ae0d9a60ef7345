-- Stand-in for the e-reader's SD card: the book database SND/0001/books.db, with the four tables and
-- the columns that the program reads and writes, and a few sample rows. make-card.sh lays it out.
CREATE TABLE mst_contents (
    contents_id TEXT PRIMARY KEY, title TEXT, title_kana TEXT,
    series TEXT, series_kana TEXT, series_id TEXT,
    author TEXT, author_kana TEXT, author_sex TEXT, author_role TEXT, author_id TEXT,
    pubcom TEXT, pubcom_id TEXT, kind_flg INTEGER, genre TEXT, genre_id TEXT,
    contents_filename TEXT, contents_filepath TEXT, thumbnail_filepath TEXT, mime_type TEXT,
    sub_flg INTEGER, sub_count INTEGER, update_date TEXT, restricted INTEGER, volume_count INTEGER,
    file_name TEXT, create_date TEXT, pin_flg INTEGER, delete_flag INTEGER, drm_flg INTEGER,
    page_count INTEGER, synchronized INTEGER, protected INTEGER);
CREATE TABLE mst_author (author_id TEXT PRIMARY KEY, author TEXT, author_kana TEXT, author_sex TEXT);
CREATE TABLE mst_series (series_id TEXT PRIMARY KEY, series TEXT, series_kana TEXT);
CREATE TABLE tbl_contents_author (contents_id TEXT, author_id TEXT, author_role TEXT);

INSERT INTO mst_author VALUES ('A0001', '宮野一郎', 'ミヤノイチロウ', 'x');
INSERT INTO mst_author VALUES ('A0002', '川上花子', 'カワカミハナコ', 'x');
INSERT INTO mst_author VALUES ('A0003', '山田太郎', 'ヤマダタロウ', 'x');
INSERT INTO mst_series VALUES ('S0001', '星の旅', 'ホシノタビ');

INSERT INTO mst_contents VALUES ('C0001', '銀河の駅', 'ギンガノエキ', '', '', '',
    '宮野一郎', 'ミヤノイチロウ', 'x', '著者', 'A0001', '', '', 4, '', '',
    'sample.txt', '/sdcard/SND/0001/myclip/sample.txt', '/sdcard/SND/0001/contents/myclip_noimage.jpg', 'text/plain',
    0, 0, '2012/01/01 10:00:00', 0, 0, 'sample.txt', '2012/01/01 10:00:00', 0, 0, 0, 0, 0, 0);
INSERT INTO mst_contents VALUES ('C0002', '使い方の手引き', 'ツカイカタノテビキ', '', '', '',
    '宮野一郎,川上花子', 'ミヤノイチロウ,カワカミハナコ', 'x,x', '著者,著者', 'A0001,A0002', '', '', 4, '', '',
    'sample.pdf', '/sdcard/SND/0001/myclip/sample.pdf', '/sdcard/SND/0001/contents/myclip_noimage.jpg', 'application/pdf',
    0, 0, '2012/01/02 10:00:00', 0, 0, 'sample.pdf', '2012/01/02 10:00:00', 0, 0, 0, 1, 0, 0);
INSERT INTO mst_contents VALUES ('C0003', '星の旅 第1巻', 'ホシノタビ ダイ1カン', '星の旅', 'ホシノタビ', 'S0001',
    '川上花子', 'カワカミハナコ', 'x', '著者', 'A0002', '星空出版', '', 0, '', '',
    'hoshi01.zbf', '/sdcard/SND/0001/contents/hoshi01.zbf', '/sdcard/SND/0001/contents/myclip_noimage.jpg', 'application/x-sharp-xmdf',
    0, 0, '2012/01/03 10:00:00', 0, 1, 'hoshi01.zbf', '2012/01/03 10:00:00', 0, 0, 1, 0, 1, 0);
INSERT INTO mst_contents VALUES ('C0004', '月刊ほしぞら 1月号', 'ゲッカンホシゾラ 1ガツゴウ', '', '', '',
    '山田太郎', 'ヤマダタロウ', 'x', '著者', 'A0003', '星空出版', '', 2, '', '',
    'hoshizora01.zbf', '/sdcard/SND/0001/contents/hoshizora01.zbf', '/sdcard/SND/0001/contents/myclip_noimage.jpg', 'application/x-sharp-xmdf',
    1, 1, '2012/01/04 10:00:00', 0, 1, 'hoshizora01.zbf', '2012/01/04 10:00:00', 0, 0, 1, 0, 1, 0);

INSERT INTO tbl_contents_author VALUES ('C0001', 'A0001', '著者');
INSERT INTO tbl_contents_author VALUES ('C0002', 'A0001', '著者');
INSERT INTO tbl_contents_author VALUES ('C0002', 'A0002', '著者');
INSERT INTO tbl_contents_author VALUES ('C0003', 'A0002', '著者');
INSERT INTO tbl_contents_author VALUES ('C0004', 'A0003', '著者');
