-- 三维信息点数据库（新库首次打开时执行）

-- 信息点
CREATE TABLE TD_InfoPoint (
    Model3DGuid TEXT PRIMARY KEY,
    Device3DModelMark TEXT,
    Device3DX TEXT,
    Device3DY TEXT,
    Device3DZ TEXT,
    MaxViewRange TEXT,
    MixViewRange TEXT,
    ScaleX TEXT,
    ScaleY TEXT,
    ScaleZ TEXT,
    ImageName TEXT,
    Model3DType TEXT,
    ObsPoint TEXT,
    Setting TEXT,
    KW TEXT,
    GroupGuid TEXT,
    LabelTextColor TEXT,
    LabelTextSize TEXT,
    TextFontName TEXT,
    DefaultShow TEXT,
    LabelShow TEXT,
    ImageLabelShow TEXT,
    AlarmLinkMotion TEXT,
    AccessAlarmLinkMotion TEXT,
    LabelOffSet TEXT
);

-- 分组
CREATE TABLE TD_InfoPointGroup (
    GroupGuid TEXT PRIMARY KEY,
    GroupName TEXT,
    ParentGuid TEXT,
    GroupType TEXT,
    ShowIndex INTEGER
);

-- 信息点类型
CREATE TABLE TD_InfoPointType (
    InfoPointTypeName TEXT PRIMARY KEY,
    ShowIndex INTEGER
);

-- 类型对应的应用
CREATE TABLE TD_InfoPointTypeApp (
    InfoPointTypeName TEXT,
    AppType TEXT,
    AppName TEXT,
    Commond TEXT,
    Para TEXT
);

-- 模型列表
CREATE TABLE TD_ModelList (
    InfoPointType TEXT,
    ModelIcon TEXT,
    ModelImage TEXT
);

-- 中心配置
CREATE TABLE CenterConfig (
    ConfigName TEXT PRIMARY KEY,
    ConfigValue TEXT
);

INSERT INTO TD_InfoPointType (InfoPointTypeName, ShowIndex) VALUES ('监控', 0);
INSERT INTO TD_InfoPointType (InfoPointTypeName, ShowIndex) VALUES ('门禁', 1);

INSERT INTO TD_InfoPointTypeApp (InfoPointTypeName, AppType, AppName, Commond, Para) VALUES ('监控', 'app', 'VideoClient', 'openvideo', 'main');
INSERT INTO TD_InfoPointTypeApp (InfoPointTypeName, AppType, AppName, Commond, Para) VALUES ('门禁', 'app', 'AccessClient', 'opendoor', '');
INSERT INTO TD_InfoPointTypeApp (InfoPointTypeName, AppType, AppName, Commond, Para) VALUES ('门禁', 'page', 'http://localhost/door.html', 'mode', 'view');

INSERT INTO TD_ModelList (InfoPointType, ModelIcon, ModelImage) VALUES ('监控', 'camera.png', 'camera.osg');
INSERT INTO TD_ModelList (InfoPointType, ModelIcon, ModelImage) VALUES ('门禁', 'door.png', 'door.x');

INSERT INTO CenterConfig (ConfigName, ConfigValue) VALUES ('3DWholeViewPoint', '0,0,300,0,0,0');
