using DORTATEC.Integration;

namespace DORTATEC.PublicDelegate
{
    /// <summary>
    /// 界面线程上执行
    /// </summary>
    public delegate void ShowWindowDelegate();

    /// <summary>
    /// 信息点配置完成（"添加"为新建，其它为修改）
    /// </summary>
    public delegate void DelegateInfoPointConfigOK(string strType, InfoPoint objIP);
}

namespace DORTATEC.Integration
{
    /// <summary>
    /// 模型列表双击创建模型
    /// </summary>
    public delegate void DelegateCreateModel(string strModelImage, string strInfoPointType, string strGroupGuid);
}
