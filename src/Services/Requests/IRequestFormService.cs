using CynoTo.Models.Request;

namespace CynoTo.Services.Requests
{
    /// <summary>
    /// Forms come in two kinds: dynamic ones fetched per request type and fixed ones chosen by
    /// content.
    /// </summary>
    interface IRequestFormService
    {
        /// <summary>
        /// Busca o Tipo formulario dinamico.
        /// </summary>
        /// <param name="idRequest">ID da solicitação</param>
        /// <param name="extra">Variavel devido a estar dessociado este parametro não eh usado nesta versão.</param>
        /// <param name="isNewApp">True significa que esse serviço está sendo executado no App novo (Ele entende como App novo qualquer App que não seja o HomeRequestView)</param>
        public Task<RequestDynamicFormModel> GetRequestDynamicForm(int idRequest, string extra, bool isNewApp);

        /// <summary>
        /// Busca o Tipo formulario fixo.
        /// </summary>
        /// <param name="idRequest">ID da solicitação</param>
        /// <param name="content">Usado para separa os formularios fixos, sem ele, o serviço retorna o primeiro encontrado</param>
        public Task<RequestFixedFormModel> GetRequestFixedForm(int idRequest, int content = 0);

        public Task<RequestDataModel> GetAllRequestData(int idRequest, int content = 0);
    }
}
