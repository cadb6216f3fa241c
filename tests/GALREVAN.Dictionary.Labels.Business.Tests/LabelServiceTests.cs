using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace GALREVAN.Dictionary.Labels.Business.Tests
{
    public class LabelServiceTests
    {
        private readonly Guid _app = Guid.NewGuid();
        private readonly Guid _actor = Guid.NewGuid();

        [Fact]
        public async Task SaveFindListPageAndDelete()
        {
            var category = await CreateService().SaveAsync(_app, new LabelModel { Key = LabelConstants.FileLabels }, _actor);
            var label = await CreateService().SaveAsync(_app, new LabelModel { Key = "b", CategoryId = category.Id }, _actor);
            label.Value = "Blue";
            await CreateService().SaveAsync(_app, label, _actor);
            var service = CreateService();
            await service.SaveAsync(_app, new LabelModel { Key = "a", CategoryId = category.Id }, Guid.NewGuid());

            Assert.Equal("Blue", (await service.FindAsync(_app, label.Id)).Value);
            Assert.Equal(label.Id, (await service.FindByKeyAsync(_app, "b")).Id);
            Assert.Null(await service.FindAsync(Guid.NewGuid(), label.Id));
            var labels = await service.ListByCategoryAsync(_app, LabelConstants.FileLabels);
            Assert.Equal(2, labels.Count());
            Assert.Empty(await service.ListByCategoryAsync(_app, LabelConstants.WorkLabels));
            Assert.Equal("b", (await service.ListByIdsAsync(_app, new[] { label.Id })).Single().Key);
            Assert.Equal("b", (await service.ListByUser(_app, category.Id, _actor)).Single().Key);
            var page = await service.GetAllAsync(_app, new LabelQueryModel { PageNumber = 2, PageSize = 2 });
            Assert.Equal(3, page.TotalCount);
            Assert.Equal(category.Id, page.Items.Single().Id);
            Assert.Equal("b", (await service.DeleteAsync(_app, label.Id, _actor)).Key);
            await service.DeleteManyAsync(_app, labels.Select(x => x.Id), _actor);
            Assert.Equal(1, (await service.GetAllAsync(_app, new LabelQueryModel())).TotalCount);
        }

        private ILabelService CreateService()
        {
            var configuration = new ConfigurationManager { ["ConnectionStrings:Dictionary"] = "Data Source=" + _app + ".db" };
            return new ServiceCollection().RegisterLabelServiceComponents(configuration)
                .BuildServiceProvider().GetRequiredService<ILabelService>();
        }
    }
}
