-- 岸途写作数据库结构，data/andtowrite.db3 不存在时据此建库
CREATE TABLE t_config (id INTEGER PRIMARY KEY, t_version TEXT);
INSERT INTO t_config (id, t_version) VALUES (1, '1.0');
-- 小说；目录（t_flag 1 卷 2 章，pguid 所属卷，t_mode 1 正文区 2 资料区）；章节正文
CREATE TABLE t_book (guid TEXT PRIMARY KEY, t_title TEXT, t_cover TEXT, t_intro TEXT, t_order INTEGER, t_time TEXT);
CREATE TABLE t_catalog (guid TEXT PRIMARY KEY, bookguid TEXT, pguid TEXT DEFAULT '', t_name TEXT, t_flag TEXT, t_mode TEXT DEFAULT '1', t_hide INTEGER DEFAULT 0, t_order INTEGER);
CREATE TABLE t_topic (guid TEXT PRIMARY KEY, t_content TEXT DEFAULT '', t_words INTEGER DEFAULT 0, t_time TEXT);
-- 章节正文的历史
CREATE TABLE t_history (guid TEXT PRIMARY KEY, cguid TEXT, t_content TEXT, t_words INTEGER, t_time TEXT);
-- 策划记录；灵感（cguid 为章节或小说）
CREATE TABLE t_synopsis (guid TEXT PRIMARY KEY, bookguid TEXT, cguid TEXT, t_time TEXT, t_title TEXT, t_content TEXT, t_order INTEGER);
CREATE TABLE t_afflatus (guid TEXT PRIMARY KEY, bookguid TEXT, cguid TEXT, t_type TEXT, t_content TEXT, t_order INTEGER, t_time TEXT);
