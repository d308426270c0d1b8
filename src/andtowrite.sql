-- 岸途写作数据库结构，data/andtowrite.db3 不存在时据此建库
-- t_server：升级服务器与岸途云平台的地址
CREATE TABLE t_config (id INTEGER PRIMARY KEY, t_version TEXT, t_appuid TEXT, t_lockword TEXT, t_server TEXT);
INSERT INTO t_config (id, t_version, t_server) VALUES (1, '1.0', 'http://127.0.0.1:8090/');
-- 小说；目录（t_flag 1 卷 2 章，pguid 所属卷，t_mode 1 正文区 2 资料区）；章节正文
CREATE TABLE t_book (guid TEXT PRIMARY KEY, t_title TEXT, t_cover TEXT, t_intro TEXT, t_order INTEGER, t_time TEXT);
CREATE TABLE t_catalog (guid TEXT PRIMARY KEY, bookguid TEXT, pguid TEXT DEFAULT '', t_name TEXT, t_flag TEXT, t_mode TEXT DEFAULT '1', t_hide INTEGER DEFAULT 0, t_order INTEGER);
CREATE TABLE t_topic (guid TEXT PRIMARY KEY, t_content TEXT DEFAULT '', t_words INTEGER DEFAULT 0, t_time TEXT);
-- 章节正文的历史
CREATE TABLE t_history (guid TEXT PRIMARY KEY, cguid TEXT, t_content TEXT, t_words INTEGER, t_time TEXT);
-- 策划记录；灵感（cguid 为章节或小说）
CREATE TABLE t_synopsis (guid TEXT PRIMARY KEY, bookguid TEXT, cguid TEXT, t_time TEXT, t_title TEXT, t_content TEXT, t_order INTEGER);
CREATE TABLE t_afflatus (guid TEXT PRIMARY KEY, bookguid TEXT, cguid TEXT, t_type TEXT, t_content TEXT, t_order INTEGER, t_time TEXT);
-- 设定文档（t_charflag 为种类，即模板）及其条目；设定模板（t_items 为逗号分隔的条目名）；角色（cid 为分组）
CREATE TABLE t_setup (guid TEXT PRIMARY KEY, bookguid TEXT, t_name TEXT, t_charflag TEXT, t_order INTEGER);
CREATE TABLE t_rules (guid TEXT PRIMARY KEY, docguid TEXT, bookguid TEXT, t_name TEXT, t_content TEXT, t_order INTEGER);
CREATE TABLE t_template (guid TEXT PRIMARY KEY, t_name TEXT, t_items TEXT);
INSERT INTO t_template (guid, t_name, t_items) VALUES ('1', '世界观', '地理,历史,规矩'), ('2', '地点', '位置,环境,特征'), ('3', '势力', '宗旨,成员,规矩'), ('4', '物品', '来历,特征');
CREATE TABLE t_character (id INTEGER PRIMARY KEY AUTOINCREMENT, bookguid TEXT, cid TEXT, t_name TEXT, t_flag TEXT, t_pic TEXT, t_content TEXT);
-- 敏感词及其替换词
CREATE TABLE t_sensitive (guid TEXT PRIMARY KEY, t_senword TEXT UNIQUE, t_repword TEXT, t_flag TEXT);
-- 故事板（outid 为所属对象）、节点（treeid 为左侧树的角色 id 或地点设定 guid）与关系
CREATE TABLE t_story (docid TEXT PRIMARY KEY, outid TEXT UNIQUE, t_time TEXT);
CREATE TABLE t_story_node (docid TEXT, treeid TEXT, t_name TEXT, t_top INTEGER, t_left INTEGER, PRIMARY KEY (docid, treeid));
CREATE TABLE t_story_link (docid TEXT, sourceid TEXT, targetid TEXT, t_name TEXT, PRIMARY KEY (docid, sourceid, targetid));
