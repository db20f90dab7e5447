-- Elderel follow-up calls: code-table data and follow-up setup (run by the database stand-in on a new database).
INSERT INTO CD_SEX VALUES ('1', '男'), ('2', '女');
INSERT INTO CD_CUSTOMER_CATEGORY VALUES ('01', '个人'), ('02', '单位');
INSERT INTO CD_VIP_CATEGORY VALUES ('01', '金卡'), ('02', '银卡'), ('03', '普通'), ('04', '无');
-- VIP category (CODE_VALUE) seen by user part (CODE_NAME)
INSERT INTO CD_VIP_PART VALUES ('01', '37010'), ('02', '37011'), ('03', '37012'), ('04', '37013');
INSERT INTO CD_COLD_CATE VALUES ('01', '直冷'), ('02', '风冷');
INSERT INTO CD_PRODUCT_LEVEL VALUES ('01', '高端'), ('02', '普通');
INSERT INTO CD_REPAIR_SOURCE VALUES ('01', '电话'), ('02', '上门');
INSERT INTO CD_REPAIR_CATEGORY VALUES ('01', '保内'), ('02', '保外');
INSERT INTO CD_REPAIR_PRIORITY VALUES ('01', '普通'), ('02', '紧急');
INSERT INTO CD_PERSONAL_SERVICE VALUES ('0', '否'), ('1', '是');
INSERT INTO CD_PROMISE_TIMESPAN VALUES ('01', '24小时'), ('02', '48小时');
INSERT INTO CD_REPAIR_BILL_STATUS VALUES ('01', '新建'), ('05', '已完成'), ('11', '退回');
INSERT INTO CD_REPAIR_GUARANTEE_TYPE VALUES ('01', '整机'), ('02', '部件');
INSERT INTO CD_SERVICE_TYPE VALUES ('01', '维修'), ('02', '安装');
INSERT INTO CD_GO_HOME VALUES ('0', '否'), ('1', '是');
INSERT INTO CD_FITTINGS_COLOR VALUES ('01', '白'), ('02', '灰');
INSERT INTO CD_REPAIR_LEVEL VALUES ('01', '一般'), ('02', '重大');
INSERT INTO CD_APPEAL_SOURCE VALUES ('01', '电话'), ('02', '来信');
INSERT INTO CD_APPEAL_TYPE VALUES ('01', '服务'), ('02', '质量');
INSERT INTO CD_RECALL_STATE VALUES ('01', '待回访'), ('02', '回访中'), ('03', '已回访');
INSERT INTO CD_RECALL_FACT VALUES ('01', '通过'), ('02', '事实不清'), ('03', '未通过');
-- follow-up kinds; the questionnaires are chosen by VIP category ('04' for none); '0': no questionnaire
INSERT INTO SYS_RECALL_SETUP VALUES
  ('1', '投诉回访', '01', '0', '0'), ('1', '投诉回访', '02', '0', '0'), ('1', '投诉回访', '03', '0', '0'), ('1', '投诉回访', '04', '0', '0'),
  ('2', '维修回访', '01', '0', '0'), ('2', '维修回访', '02', '0', '0'), ('2', '维修回访', '03', '0', '0'), ('2', '维修回访', '04', '0', '0'),
  ('3', '安装回访', '01', '0', '0'), ('3', '安装回访', '02', '0', '0'), ('3', '安装回访', '03', '0', '0'), ('3', '安装回访', '04', '0', '0');
