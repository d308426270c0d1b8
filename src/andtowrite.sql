-- 岸途写作数据库结构，data/andtowrite.db3 不存在时据此建库
CREATE TABLE t_config (id INTEGER PRIMARY KEY, t_version TEXT);
INSERT INTO t_config (id, t_version) VALUES (1, '1.0');
